/*
 * Pairs a warehouse bill number with its quantity as text. BillID parses the number as long and
 * BillQty parses the quantity as double, on each read.
 */
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    public class DeliveryBillCollectionVO
    {
        private string  BII;//仓单编号
        private string  BQ;//仓单数量
        public override string ToString()
        {
            StringBuilder obStr = new StringBuilder();
            obStr.Append("<BII>" + BII + "</BII>");
            obStr.Append("<BQ>" + BQ + "</BQ>");
            return obStr.ToString();
        }
        /// <summary>仓单编号</summary>
        public long  BillID
        {
            // Parsed as a long, so the bill number must be numeric text for a meaningful value.
            get { return ConvertType.StrToLong(BII); }  
        } 
        /// <summary>仓单数量</summary>
        public double BillQty
        {
            get { return ConvertType.StrToDouble(BQ); }  
        } 
    }
}
