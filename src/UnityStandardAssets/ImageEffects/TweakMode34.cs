/*
 * Enum of two tweak modes, Basic (0) and Complex (1).
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum TweakMode34 
    {
        Basic=0,
        Complex=1
    }
}
