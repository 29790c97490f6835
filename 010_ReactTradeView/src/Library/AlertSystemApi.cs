/*
 * Declares Win32 calls and flag constants for reading the screen work area, moving a window,
 * playing a sound file and removing an item from a window's system menu. The constants pair with
 * these calls: SPI_GETWORKAREA with SystemParametersInfo, the SND_ flags with PlaySound, and
 * SC_MOVE with MF_BYCOMMAND for DeleteMenu on the handle GetSystemMenu returns. The class holds no
 * state, and each method goes straight to user32 or winmm.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace ReactTradeView.Library
{
    public class AlertSystemApi
    {
        //屏幕高度和宽度
        public const int SPI_GETWORKAREA = 48;

        // flags for playing sound with PlaySound API
        public const int SND_FILENAME = 0x00020000;
        /// <summary>
        /// SND_ASYNC makes PlaySound return at once; combine it with SND_FILENAME by bitwise OR so
        /// pszSound is read as a file path.
        /// </summary>
        public const int SND_ASYNC = 0x0001;     // 表示声音在后台播放

        //系统API
        public const uint SC_MOVE = 0xF010;//移动
        /// <summary>
        /// MF_BYCOMMAND, whose value is zero, tells DeleteMenu that uPosition is a command ID such
        /// as SC_MOVE, not a zero-based item index.
        /// </summary>
        public const uint MF_BYCOMMAND = 0x00000000;

        //移动位置
        [DllImport("user32.dll", EntryPoint = "MoveWindow")]
        public static extern int MoveWindow(int hwnd,
                                            int x,
                                            int y,
                                            int nWidth,
                                            int nHeight,
                                            int bRepaint);
        //屏幕大小
        [DllImport("user32.dll ", EntryPoint = "SystemParametersInfo")]
        public static extern int SystemParametersInfo(int uAction,      // 标识
                                                      int uParam,       //附加标志
                                                      ref Rectangle rc,  //用于存储工作区矩形
                                                      int fuWinIni      // 标志
                                                      );
        //播放声音
        [DllImport("winmm.dll", EntryPoint = "PlaySound")]
        public static extern bool PlaySound(
                                            string pszSound,    // 声音文件名
                                            int hmod,           // 模块句柄
                                            int fdwSound        // 声音播放模式标志
                                            );
        //获取菜单
        [DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
        public static extern IntPtr GetSystemMenu(IntPtr hwnd, bool bRevert);
        //删除菜单
        [DllImport("user32.dll", EntryPoint = "DeleteMenu")]
        public static extern bool DeleteMenu(IntPtr hMenu, uint uPosition, uint uFlags);
    }
}
