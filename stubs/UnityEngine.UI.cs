// Stand-in for Unity's UI: the Text, Image and Button that the scripts set.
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
