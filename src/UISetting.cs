// The settings screen's own contents are not in this part of the game.
public class UISetting : BasicUIController
{
}
