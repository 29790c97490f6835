/*
 * Submits a secondary-issue subscription, made of SalePlanID and ApplyQty for the current user,
 * over the SalePurchase channel and hands back the server's response. The sync entry runs the
 * request on the caller's thread. The async entry packs condition and callback into a
 * WaitCallStateVO and queues ResaleApplyInfoState on the thread pool, which calls the callback
 * with the response or null. Null stands for no usable response: no logged-in user, a null reply,
 * or an exception.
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
    /// 二次发行申购
    /// </summary>
    public class ResaleApplyService
    {
        /// <summary>
        ///  根据二次发行申购条件查询二次发行申购（同步方式）
        /// </summary>
        /// <param name="condition">二次发行申购查询条件</param>
        /// <returns>二次发行申购</returns>
        public ResaleApplyResponseVO ResaleApplyBySync(ResaleApplyConditionVO condition)
        {
            // A null condition is logged and returned as null, the same value a failed request
            // gives.
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步二次发行申购出错，参数condition值为null");
                return null;
            }
            try
            {
                return this.ResaleApplyInfo(condition);
            }
            catch (System.Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步二次发行申购出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 根据二次发行申购条件查询二次发行申购（异步方式）
        /// </summary>
        /// <param name="condition">二次发行申购查询条件</param>
        /// <param name="callback">回调方法，参数为二次发行申购返回包</param>
        public void ResaleApplyByAsync(ResaleApplyConditionVO condition, WaitCallback callback)
        {
            // On invalid arguments nothing is queued and the callback is never called.
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步二次发行申购出错，参数为null");
                return;
            }

            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;//查询条件
            waitCallStateVO.CallBack = callback;//call back 函数
            WaitCallback waitCallBack = new WaitCallback(this.ResaleApplyInfoState);
            // Returns immediately; the request and the callback run later on a thread-pool thread.
            ThreadPool.QueueUserWorkItem(waitCallBack, waitCallStateVO);
        }

        /// <summary>
        /// 主线程通过线程池调用此函数（异步方式）查询二次发行申购相关信息 
        /// </summary>
        /// <param name="o">查询条件</param>
        private void ResaleApplyInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                ResaleApplyConditionVO cdtion = (ResaleApplyConditionVO)waitCallStateVO.RequestCondition;
                ResaleApplyResponseVO resaleAsksResultResult;
                // Exceptions from the request itself become a null result so that the callback
                // still fires.
                try
                {
                    resaleAsksResultResult = this.ResaleApplyInfo(cdtion);
                }
                catch (System.Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    resaleAsksResultResult = null;
                }
                waitCallStateVO.CallBack.Invoke(resaleAsksResultResult);
            }
            catch (System.Exception e)
            {
                // Exceptions from the casts or the callback are only logged; the callback is not
                // retried.
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
            }
        }

        /// <summary>
        /// 根据二次发行申购条件查询二次发行申购相关信息
        /// </summary>
        /// <param name="condition">二次发行申购查询条件</param>
        private ResaleApplyResponseVO ResaleApplyInfo(ResaleApplyConditionVO condition)
        {
            // Condition is not checked for null here; both public entry points check it before
            // this method is reached.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("二次发行申购出错，用户信息为空");
                return null;
            }
            ResaleApplyRequestVO resaleasksVO = new ResaleApplyRequestVO();
            resaleasksVO.UserID = userInfo.UserID;
            resaleasksVO.SalePlanID = condition.SalePlanID;
            resaleasksVO.ApplyQty = condition.ApplyQty;
            resaleasksVO.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            // Blocks on the SalePurchase communicator. The cast assumes that channel answers this
            // request with a ResaleApplyResponseVO.
            ResaleApplyResponseVO resaleApply = (ResaleApplyResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(resaleasksVO);
            if (resaleApply == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("二次发行申购出错，返回包为空");
                return null;
            }
            // A negative RetCode is recorded for the SalePurchase channel and logged, but the
            // response is still returned. Callers must check Result.RetCode themselves rather than
            // treat any non-null value as success.
            if (resaleApply.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", resaleApply.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("二次发行申购出错：{0}({1})", resaleApply.Result.RetMessage, resaleApply.Result.RetCode.ToString()));
            }
            return resaleApply;
        }
    }
}
