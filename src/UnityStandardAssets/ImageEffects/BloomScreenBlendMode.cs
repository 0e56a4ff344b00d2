/*
 * Enum of two bloom blend modes, Screen (0) and Add (1).
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum BloomScreenBlendMode
    {
        Screen = 0,
        Add = 1
    }
}
