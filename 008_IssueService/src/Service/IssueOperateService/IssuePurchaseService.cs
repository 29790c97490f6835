/*
 * Submits a purchase request for the logged-in user, either on the calling thread or on a
 * thread-pool thread that hands the reply to a callback. Both public entry points go through
 * IssuePurchaseInfo. It builds the request from the condition plus the current user's ID and
 * session, sends it through the communicator registered under "IssuePurchase", and checks the
 * reply. The async path packs the condition and the callback into a WaitCallStateVO, so the pool
 * thread can recover both from one state object. A null result means a failure that was logged,
 * but a non-null reply can still carry a negative return code.
 */
using System.Threading;


using SYSCommon;
using SYSCommon.VO.CommonVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using IssueService.VO.IssueOperateVO;

namespace IssueService.Service.IssueOperateService
{
    /// <summary>
    /// 发行申购服务
    /// </summary>
    public class IssuePurchaseService
    {
        /// <summary>
        /// 同步商品申购
        /// </summary>
        /// <returns>IssuePurchaseResponseVO</returns>
        public IssuePurchaseResponseVO IssuePurchaseBySync(IssuePurchaseConditionVO condition)
        {
            // The null condition is rejected before any work starts, so the request builder never
            // reads fields from a null condition.
            if(null==condition)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步商品申购出错，参数condition值为null");
                return null;
            }
            try
            {
                // Any exception thrown while building or sending the request is logged and turned
                // into null, so a synchronous caller never sees a throw.
                return IssuePurchaseInfo(condition);
            }
            catch(System.Exception exc)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步商品申购出错:{0}",exc.Message.ToString()));;
                return null;
            }
        }
        /// <summary>
        /// 异步商品申购
        /// </summary>
        /// <param name="condition">条件查询</param>
        /// <param name="callback">回调函数</param>
        public void IssuePurchaseByAsync(IssuePurchaseConditionVO condition, WaitCallback callback)
        {
            // Both arguments are checked on the caller's thread before queuing. Nothing is queued
            // for a null argument, so the callback never fires in that case.
            if(condition==null || callback==null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步商品申购出错，参数为null");
                return;
            }
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = condition;
            state.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(IssuePurchaseInfoState);
            // The call returns at once and the request runs later on a pool thread, so the
            // callback must not assume it runs on the caller's thread.
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }

        /// <summary>
        /// Runs on a pool thread. If the request throws, the message is logged and the callback
        /// gets null.
        /// </summary>
        private void IssuePurchaseInfoState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                IssuePurchaseConditionVO condition = (IssuePurchaseConditionVO)state.RequestCondition;
                IssuePurchaseResponseVO response;
                try
                {
                    response = IssuePurchaseInfo(condition);
                }
                catch (System.Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    response = null;
                }
                // The callback receives the response as a plain object. It must cast it back to
                // IssuePurchaseResponseVO, check for null, and check for a negative RetCode.
                state.CallBack(response);
            }
            catch (System.Exception exc)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(exc.Message.ToString());
            }
        }
        private IssuePurchaseResponseVO IssuePurchaseInfo(IssuePurchaseConditionVO condition)
        {
            // Without a current user there is no UserID or session to send, so the method returns
            // null before any request goes out.
            UserInfoVO loginUser = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == loginUser)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品申购出错，用户信息为空");
                return null;
            }
            IssuePurchaseRequestVO request = new IssuePurchaseRequestVO();
            request.UserID = loginUser.UserID;
            request.TrustPlanID = condition.TrustPlanID;
            request.CommodityID = condition.CommodityID;
            request.IssueQty = condition.IssueQty;
            // The session comes from the login record. If UserLogoedInfo is missing, this line
            // throws, and the calling wrapper turns that into a logged null.
            request.SessionID = loginUser.UserLogoedInfo.SessionID.ToString();
            
            // The reply is cast to the purchase response type. A reply of any other type throws
            // InvalidCastException, which the wrappers catch.
            IssuePurchaseResponseVO response = (IssuePurchaseResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(request);

            if (null == response)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("商品申购出错，返回包为空");
                return null;
            }
            // A negative code such as -1 is stored through SetRetMessage under "IssuePurchase" and
            // logged as "message(-1)". The response is still returned afterwards. A code of 0 or
            // above passes through without any logging.
            if (response.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", response.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("商品申购出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));    
            }

            return response;
        }
    }
}
