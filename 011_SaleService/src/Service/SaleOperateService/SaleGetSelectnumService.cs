/*
 * Sends a SaleGetSelectnumRequestVO for one DeliveryApplyID and the current user over the
 * SaleDelivery channel and returns the SaleGetSelectnumResponseVO. The sync entry runs the request
 * on the caller's thread. The async entry puts condition and callback into a WaitCallStateVO and
 * queues SaleGetSelectnumInfoState on the thread pool, which invokes the callback with the
 * response or null. Null means no usable response: no logged-in user, a null reply, or an
 * exception.
 */
using System.Threading;

using SYSCommon;
using SYSCommon.VO.CommonVO;

using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleService.VO.SaleOperateVO;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 交收所选号service
    /// </summary>
    public class SaleGetSelectnumService
    {
        /// <summary>
        ///  根据交收所选号条件查询交收所选号相关信息（同步方式）
        /// </summary>
        /// <param name="condition">交收所选号查询条件</param>
        /// <returns>交收所选号</returns>
        public SaleGetSelectnumResponseVO SaleGetSelectnumBySync(SaleGetSelectnumConditionVO condition)
        {
            // A null condition is logged and answered with null, the same value a failed query
            // yields.
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步获取交收所选号出错，参数condition值为null");
                return null;
            }
            try
            {
                return this.SaleGetSelectnumInfo(condition);
            }
            catch (System.Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步获取交收所选号出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 根据交收所选号条件查询交收所选号相关信息（异步方式）
        /// </summary>
        /// <param name="condition">交收所选号查询条件</param>
        /// <param name="callback">回调方法，参数为交收所选号返回包</param>
        public void SaleGetSelectnumByAsync(SaleGetSelectnumConditionVO condition, WaitCallback callback)
        {
            // On invalid arguments no work is queued and the callback is never invoked.
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步获取交收所选号出错，参数为null");
                return;
            }

            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;//查询条件
            waitCallStateVO.CallBack = callback;//call back 函数
            WaitCallback waitCallBack = new WaitCallback(this.SaleGetSelectnumInfoState);
            // Returns without waiting; the query and the callback run on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(waitCallBack, waitCallStateVO);
        }

        /// <summary>
        ///  主线程通过线程池调用此函数（异步方式）查询交收所选号相关信息 
        /// </summary>
        /// <param name="o">查询条件</param>
        private void SaleGetSelectnumInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                SaleGetSelectnumConditionVO condition = (SaleGetSelectnumConditionVO)waitCallStateVO.RequestCondition;
                SaleGetSelectnumResponseVO saleAsksResultResult;
                // Exceptions from the query alone are converted to null so the callback still
                // receives a value. Other exceptions go to the outer catch and are only logged.
                try
                {
                    saleAsksResultResult = this.SaleGetSelectnumInfo(condition);
                }
                catch (System.Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    saleAsksResultResult = null;
                }
                waitCallStateVO.CallBack.Invoke(saleAsksResultResult);
            }
            catch (System.Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        ///  根据交收所选号条件查询交收所选号相关信息
        /// </summary>
        /// <param name="condition">交收所选号查询条件</param>
        private SaleGetSelectnumResponseVO SaleGetSelectnumInfo(SaleGetSelectnumConditionVO condition)
        {
            // Condition is not checked for null here; both public entry points check it before
            // calling.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("交收所选号查询出错，用户信息为空");
                return null;
            }
            SaleGetSelectnumRequestVO saleGetSelectnumVO = new SaleGetSelectnumRequestVO();
            saleGetSelectnumVO.UserID = userInfo.UserID;
            saleGetSelectnumVO.DeliveryApplyID = condition.DeliveryApplyID;
            saleGetSelectnumVO.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            // Blocks on the SaleDelivery communicator. The cast assumes that channel answers this
            // request with a SaleGetSelectnumResponseVO.
            SaleGetSelectnumResponseVO saleGetSelectnumResult = (SaleGetSelectnumResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleDelivery"].GetRepsonseVOByRequestVO(saleGetSelectnumVO);
            if (saleGetSelectnumResult == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("交收所选号查询出错，返回包为空");
                return null;
            }
            // A negative RetCode is recorded for the SaleDelivery channel and logged, but the
            // response is returned anyway, so callers must inspect Result.RetCode.
            if (saleGetSelectnumResult.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleDelivery", saleGetSelectnumResult.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("交收所选号查询出错：{0}({1})", saleGetSelectnumResult.Result.RetMessage, saleGetSelectnumResult.Result.RetCode.ToString()));
            }
            return saleGetSelectnumResult;
        }
    }
}
