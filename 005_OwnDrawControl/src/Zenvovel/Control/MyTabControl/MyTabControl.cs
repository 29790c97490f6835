using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyTabControl
{
    /// <summary>
    /// 选项卡画的方法
    /// </summary>
    public enum StyleEnum
    {
        /// <summary>
        /// 类型1
        /// </summary>
        Style1,
        /// <summary>
        /// 类型2
        /// </summary>
        Style2,
        /// <summary>
        /// 普通（梯形选项卡）
        /// </summary>
        Normal,
        /// <summary>
        /// 矩形选项卡
        /// </summary>
        Rectangle
    }
    /// <summary>
    /// UpDownButton按钮的Paint事件处理句柄
    /// </summary>
    public delegate void UpDownButtonPaintEventHandler(object sender,
        UpDownButtonPaintEventArgs e);
}
