using System.Windows.Forms;
using UtilCommon;
using System.Drawing.Drawing2D;

namespace ReactTradeView.MyControl
{
    public partial class TraderControlLib : UserControl
    {
    }
}
