using System.Collections.Generic;
using System.Drawing;

namespace OwnDrawControl.Zenvovel.ReportControl
{
    /// <summary>
    /// 报表控件的系统颜色库
    /// </summary>
    public static class DefineColors
    {
        /// <summary>
        /// 报表绘图的颜色区（饼状图每个数据项及子项依次取一个颜色）
        /// </summary>
        public static List<Color> ColorList = new List<Color>
        {
            Color.FromArgb(65, 105, 225), Color.FromArgb(255, 140, 0), Color.FromArgb(46, 139, 87),
            Color.FromArgb(220, 20, 60), Color.FromArgb(147, 112, 219), Color.FromArgb(0, 191, 255),
            Color.FromArgb(218, 165, 32), Color.FromArgb(199, 21, 133), Color.FromArgb(60, 179, 113),
            Color.FromArgb(255, 99, 71), Color.FromArgb(70, 130, 180), Color.FromArgb(154, 205, 50),
            Color.FromArgb(233, 150, 122), Color.FromArgb(106, 90, 205), Color.FromArgb(32, 178, 170),
            Color.FromArgb(205, 133, 63), Color.FromArgb(255, 105, 180), Color.FromArgb(128, 128, 0),
            Color.FromArgb(100, 149, 237), Color.FromArgb(210, 105, 30), Color.FromArgb(0, 128, 128),
            Color.FromArgb(188, 143, 143), Color.FromArgb(72, 61, 139), Color.FromArgb(107, 142, 35)
        };
    }
}
