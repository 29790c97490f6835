using System.Linq;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
    /// <summary>
    /// 仓单最大可用资金信息
    /// </summary>
    public class BISInfoVO
    {
        /// <summary>
        /// 仓单ID
        /// </summary>
        private string BII;
        /// <summary>
        /// 仓单ID
        /// </summary>
        public long BillID
        {
            // BISInfoVO is a list item, not a ResultVO, so it has no RETCODE or MESSAGE. BII, BQ
            // and OVI are parsed to long on each read.
            get { return ConvertType.StrToLong(BII); }
        }
        /// <summary>
        /// 仓单数量
        /// </summary>
        private string BQ;
        /// <summary>
        /// 仓单数量
        /// </summary>
        public long BillQty
        {
            get { return ConvertType.StrToLong(BQ); }
        }
        /// <summary>
        /// 上架单ID
        /// </summary>
        private string OVI;
        /// <summary>
        /// 上架单ID
        /// </summary>
        public long WarehouseVoucherID
        {
            get { return ConvertType.StrToLong(OVI); }
        }
        /// <summary>
        /// 仓单品种名称
        /// </summary>
        private string BRI;
        /// <summary>
        /// 仓单品种名称
        /// </summary>
        public string BreedName
        {
            // BRI, WHI and UN are returned as raw text. WarehouseID stays a string even though the
            // other IDs here are numbers.
            get { return this.BRI; }
        }
        /// <summary>
        /// 仓库编号
        /// </summary>
        private string WHI;
        /// <summary>
        /// 仓库编号
        /// </summary>
        public string WarehouseID
        {
            get { return this.WHI; }
        }
        /// <summary>
        /// 仓单单位
        /// </summary>
        private string UN;
        /// <summary>
        /// 仓单单位
        /// </summary>
        public string Unit
        {
            get { return this.UN; }
        }
        /// <summary>
        /// 仓単类型
        /// </summary>
        private string BT;
        /// <summary>
        /// 仓単类型
        /// </summary>
        public short BillType
        {
            // BT is parsed to a short. The type codes are not mapped to names here.
            get { return ConvertType.StrToShort(this.BT); }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        private string CT;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            // CreateTime returns the raw CT text, with no date parsing.
            get { return this.CT; }
        }
        /// <summary>
        /// 调试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The dump lists the raw field text in declaration order. Unset fields print as empty
            // elements.
            sb.Append("<BII>" + this.BII + "</BII>");
            sb.Append("<BQ>" + this.BQ + "</BQ>");
            sb.Append("<OVI>" + this.OVI + "</OVI>");
            sb.Append("<BRI>" + this.BRI + "</BRI>");
            sb.Append("<WHI>" + this.WHI + "</WHI>");
            sb.Append("<UN>" + this.UN + "</UN>");
            sb.Append("<BT>" + this.BT + "</BT>");
            sb.Append("<CT>" + this.CT + "</CT>");
            return sb.ToString();
        }
    }
}
