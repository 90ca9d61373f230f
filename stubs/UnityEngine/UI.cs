// Stand-in for Unity's UI package: the fields of Text and Image that the scripts in src/ use. Nothing
// is drawn.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }
}
