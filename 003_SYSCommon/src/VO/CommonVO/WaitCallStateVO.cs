/*
 * Bundles a WaitCallback with the request object it concerns, so both can be handed on together as
 * one state object.
 */
using System.Threading;

namespace SYSCommon.VO.CommonVO
{
    /// <summary>
    /// 功能:异步回调用数据结构
    /// </summary>
    public class WaitCallStateVO
    {
        private WaitCallback callBack;
        public WaitCallback CallBack
        {
            get { return callBack; }
            set { callBack = value; }
        }

        private object requestCondition;
        public object RequestCondition
        {
            get { return requestCondition; }
            set { requestCondition = value; }
        }
    }
}
