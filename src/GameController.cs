/// <summary>
/// Singleton holding the current game and control states; finishing the tutorial information sets
/// the game state to gameplay.
/// </summary>
public class GameController : Singleton<GameController>
{
    public GameState CurrentGameState = GameState.EGS_None;
    public ControlState CurrentControlState = ControlState.ECS_None;

    public void AfterTutorialInfomation()
    {
        CurrentGameState = GameState.EGS_Gameplay;
    }
}
