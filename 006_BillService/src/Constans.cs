namespace BillService
{
    /// <summary>
    /// 常量类
    /// </summary>
    public class Constans
    {
        /// <summary>
        /// 错误码配置文件路径
        /// </summary>
        public const string ErrorCONFIGPATH = "BillModule/Config/";

        /// <summary>
        /// 仓单参数配置文件名
        /// </summary>
        public const string BillCONFIGNAME = "Bill.xml";
    }
}
