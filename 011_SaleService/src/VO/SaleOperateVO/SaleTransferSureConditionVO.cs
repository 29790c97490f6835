/*
 * Carries one TransferApplyID string through a plain property with no checks.
 */
namespace SaleService.VO.SaleOperateVO
{
    public class SaleTransferSureConditionVO
    {
        string TAI = string.Empty;

        public string TransferApplyID
        {
            get { return TAI; }
            set { TAI = value; }
        }
    }
}
