/*
 * Carries a Count value as a string through a plain unchecked property.
 */
namespace SaleService.VO.SaleTradeVO
{
    public class SellCommodityQueryCodition
    {
        private string count = string.Empty;

        public string Count
        {
            get { return count; }
            set { count = value; }
        }
    }
}
