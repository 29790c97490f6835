using System.Text;

namespace ReactTradeView.VO
{
    /// <summary>
    /// 表格列信息：ReactItems 下 INI 文件每一项的值 "宽度;格式;排序号;数据类型;显示类型;对齐方式"
    /// </summary>
    public class ColItemInfoVO
    {
        private int width;
        private string format;
        private short sortID;
        private short dataType;
        private short displayType;
        private short alignment;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Width:" + width + ";");
            sb.Append("Format:" + format + ";");
            sb.Append("SortID:" + sortID + ";");
            sb.Append("DataType:" + dataType + ";");
            sb.Append("DisplayType:" + displayType + ";");
            sb.Append("Alignment:" + alignment + ";");
            return sb.ToString();
        }

        /// <summary>
        /// 列宽
        /// </summary>
        public int Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// 格式：0 - 小数 1 - 货币 2 - 数字 3 - 科学计数 4 - 日期
        /// </summary>
        public string Format
        {
            get { return format; }
            set { format = value; }
        }

        /// <summary>
        /// 排序号
        /// </summary>
        public short SortID
        {
            get { return sortID; }
            set { sortID = value; }
        }

        /// <summary>
        /// 数据类型：0 - 字符串 1 - 长整型 2 - 小数 3 - 整型 4 - 短整型 5 - 图片 6 - 布尔
        /// </summary>
        public short DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// 显示类型：0 显示，1 隐藏，2 隐藏且不在菜单中列出
        /// </summary>
        public short DisplayType
        {
            get { return displayType; }
            set { displayType = value; }
        }

        /// <summary>
        /// 对齐方式：0 居中 1 靠左 2 靠右
        /// </summary>
        public short Alignment
        {
            get { return alignment; }
            set { alignment = value; }
        }
    }
}
