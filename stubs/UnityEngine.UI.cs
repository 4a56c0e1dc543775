// Stand-in for Unity's UI (UnityEngine.UI): the Text, Image and Button that the scripts set. It is not
// Unity: it is written from the scripts that call it.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}

public class Image : Component
{
    public Sprite sprite;
}

public class Button : Component
{
    public bool interactable = true;
}
