using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    /// <summary>
    /// Holds one spot delivery application: its number.
    /// </summary>
    public class SpotDeliveryApplyCollectionVO
    {
        private string DAN;//申请编号
        /// <summary>
        /// A null number gives an empty "&lt;DAN&gt;&lt;/DAN&gt;" element.
        /// </summary>
        public override string ToString()
        {
            StringBuilder obStr = new StringBuilder();
            obStr.Append("<DAN>" + DAN + "</DAN>");
            return obStr.ToString();
        }
        /// <summary>申请编号</summary>
        public string ApplyID
        {
            get { return DAN; }
        }
    }
}
