// Stand-in for Unity's TextAsset: a text file loaded from Resources.
namespace UnityEngine
{
    public class TextAsset : Object
    {
        string m_Text = "";

        public TextAsset()
        {
        }

        public TextAsset(string text)
        {
            m_Text = text ?? "";
        }

        public override string ToString()
        {
            return m_Text;
        }
    }
}
