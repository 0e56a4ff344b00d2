/*
 * Enum of HDR bloom modes: Auto, On and Off.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum HDRBloomMode {
        Auto,
        On,
        Off
    }
}
