/*
 * Context menu choices and image drawing states; DrawIS3's value 0x30 equals DrawIS1 combined
 * bitwise with DrawIS2.
 */
using System.Windows.Forms;

namespace ReactTradeView.ReactEnum
{
    /// <summary>
    /// 右键菜单枚举
    /// </summary>
    public enum ETradeMenu
    {
        OpenPrice_S = 0,
        ClosePrice_S = 1,
        OpenPrice_L = 2
    }

    /// <summary>
    /// 图片绘制状态枚举
    /// </summary>
    public enum EDrawImageState
    {
        DrawIS1 = 0x10,
        DrawIS2 = 0x20,
        DrawIS3 = 0x30
    }
}
