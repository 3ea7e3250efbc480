// Stand-in for Unity's Random: Range (int max exclusive, float max inclusive) and value over System.Random.
namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        // A float in [0, 1], both ends included.
        public static float value
        {
            get { return (float)(rng.Next(0, 0x1000001) / (double)0x1000000); }
        }

        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        public static int Range(int min, int max)
        {
            if (max <= min)
                return min;
            return rng.Next(min, max);
        }
    }
}
