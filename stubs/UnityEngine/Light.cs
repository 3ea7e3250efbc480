// Stand-in for Unity's Light: keeps its colour and intensity; lights nothing.
namespace UnityEngine
{
    public class Light : Behaviour
    {
        public Color color = Color.white;
        public float intensity = 1f;

        public Light()
        {
        }
    }
}
