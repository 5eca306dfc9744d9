// A plain stand-in for the Unity engine's UI (UnityEngine.UI), written from its callers: Unity cannot run here.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text;
    }
}
