/*
 * Option sets for image effects: antialiasing algorithm, bloom blend and HDR mode, lens flare
 * style and tweak complexity.
 */
namespace UnityStandardAssets.ImageEffects
{
    public enum AAMode
    {
        /// <summary>
        /// AAMode has no explicit values, so FXAA2 is 0 and DLAA is 6, and reordering shifts any
        /// stored values.
        /// </summary>
        FXAA2,
        FXAA3Console,
        FXAA1PresetA,
        FXAA1PresetB,
        NFAA,
        SSAA,
        DLAA,
    }
    public enum BloomScreenBlendMode
    {
        Screen = 0,
        Add = 1
    }
    public enum HDRBloomMode
    {
        Auto = 0,
        On = 1,
        Off = 2
    }
    public enum LensflareStyle34
    {
        Ghosting = 0,
        Anamorphic = 1,
        Combined = 2
    }
    public enum TweakMode34
    {
        Basic = 0,
        Complex = 1
    }
}
