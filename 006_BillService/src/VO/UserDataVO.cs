/*
 * Wraps one Hashtable of per-user data, created with the object so it starts empty rather than
 * null.
 */
using System.Collections;

namespace BillService.VO
{
    /// <summary>
    /// 用户数据
    /// </summary>
    public class UserDataVO
    {
        private Hashtable htDataInfo = new Hashtable();
        /// <summary>
        /// 数据信息，key为EUserDataName
        /// </summary>
        public Hashtable HtDataInfo
        {
            get { return htDataInfo; }
            // The setter stores the table it is given as it is, so after setting null the getter
            // returns null.
            set { htDataInfo = value; }
        }
    }
}
