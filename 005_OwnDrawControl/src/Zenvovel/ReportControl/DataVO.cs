using System.Collections.Generic;

namespace OwnDrawControl.Zenvovel.ReportControl
{
    /// <summary>
    /// 报表的数据项
    /// </summary>
    public class DataVO
    {
        /// <summary>
        /// 数值
        /// </summary>
        public double value;

        /// <summary>
        /// 子项（饼状图外环上的数据）
        /// </summary>
        public List<DataVO> subData;

        /// <summary>
        /// 数据项的名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 横轴的值（日期、时间或数字，见EXBarType）
        /// </summary>
        public object X { get; set; }

        public override string ToString()
        {
            return "DataVO: Name=" + Name + ", value=" + value + ", X=" + X + ", subData=" + (subData == null ? 0 : subData.Count);
        }
    }
}
