/*
 * Several names share one value, so FourTeen == F14 is true, and ToString on 14 may return any of
 * its four names.
 */
namespace SYSCommon.Enum
{
    /// <summary>
    /// 字体大小：值为1920宽屏幕上的像素大小（SysFont.GetFont按屏幕宽度缩放）。
    /// 各模块用不同的名称称呼同一大小，这里全部列出。
    /// </summary>
    public enum EFontSize
    {
        FourTeen = 14,
        SixTeen = 16,
        Eighteen = 18,
        ESmall_FourTeen = 14,
        EMiddle_SixTeen = 16,
        EMiddle_Eighten = 18,
        F14 = 14,
        FontSize14 = 14,
        FontSize16 = 16
    }
}
