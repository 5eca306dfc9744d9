/// <summary>
/// Singleton holding one shared path prefix, set here to a decoration folder.
/// </summary>
public class GlobalDefine : Singleton<GlobalDefine>
{
    public string DecorationPrefabPath = "Decoration/";
}
