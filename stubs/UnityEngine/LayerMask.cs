// Stand-in for Unity's LayerMask: a bit mask of layers; the builtin layers have Unity's names, the others their number.
namespace UnityEngine
{
    public struct LayerMask
    {
        int m_Mask;

        static readonly string[] builtinNames = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

        public static implicit operator int(LayerMask mask) { return mask.m_Mask; }

        public static implicit operator LayerMask(int intVal)
        {
            LayerMask mask;
            mask.m_Mask = intVal;
            return mask;
        }

        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName))
                return -1;
            for (int i = 0; i < builtinNames.Length; i++)
            {
                if (builtinNames[i] == layerName)
                    return i;
            }
            int n;
            if (int.TryParse(layerName, out n) && n >= 0 && n < 32)
                return n;
            return -1;
        }
    }
}
