/*
 * A plain holder for one short flag; the setter stores any value without checking it.
 */
namespace ReactService.VO
{
    /// <summary>
    /// 其他会员(交易对手)查询条件
    /// </summary>
    public class EspecialMemberQueryConditionVO
    {
        /// <summary>
        /// Unset, it stays 0, which asks for all counterparties.
        /// </summary>
        private short isGetDefault;
        /// <summary>
        /// 1：只查默认交易对手 0：全部
        /// </summary>
        public short IsGetDefault
        {
            get { return isGetDefault; }
            set { isGetDefault = value; }
        }
    }
}
