// Stand-in for the Unity engine's UI package, not the package itself: the state of the widgets
// the scripts set and read.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite overrideSprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}
