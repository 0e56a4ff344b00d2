/*
 * Enum of three lens flare styles, numbered 0 to 2.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum LensflareStyle34 
    {
        Ghosting = 0,
        Anamorphic = 1,
        Combined = 2
    }
}
