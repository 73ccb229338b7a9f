// Stand-in for the Unity engine's UI module (not here, and not rebuilt): the UI components keep
// what is set on them, for the tests and the start to read; nothing is drawn.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Selectable : Behaviour
    {
        Image targetImage;

        // The image on the button's own object, as the scene sets it.
        public Image image
        {
            get { if (!targetImage) targetImage = GetComponent<Image>(); return targetImage; }
            set { targetImage = value; }
        }
    }

    public class Button : Selectable { }

    public class Toggle : Selectable
    {
        public bool isOn = true;
    }
}
