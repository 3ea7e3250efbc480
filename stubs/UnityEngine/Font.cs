// Stand-in for Unity's Font and FontStyle: a named font asset; no glyphs.
namespace UnityEngine
{
    public class Font : Object
    {
        public Font()
        {
        }
    }

    public enum FontStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldAndItalic = 3
    }
}
