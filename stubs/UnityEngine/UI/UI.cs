// Stand-in for the Unity engine's UnityEngine.UI components: Text, Image, Button. Not Unity;
// nothing is drawn, the values are kept for the scripts and the host to read.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
