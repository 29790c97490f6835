/*
 * Sends a confirmation that the logged-in user takes part in a ratio placement with a given
 * quantity, either on the calling thread or on a thread-pool thread that hands the reply to a
 * callback. Both public entry points go through IssueRatioassignSureInfo. It fills the request
 * with the user ID and session plus the condition's AssignID and AssignQty, then sends it through
 * the "IssuePurchase" communicator. The async path carries the condition and the callback together
 * in a WaitCallStateVO. A null result means a logged failure, while a returned reply may still
 * hold a negative return code.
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
    /// 参与比例配售确认服务
    /// </summary>
    public class IssueRatioassignSureService
    {
        /// <summary>
        /// 同步参与比例配售确认
        /// </summary>
        /// <returns>IssueRatioassignSureResponseVO</returns>
        public IssueRatioassignSureResponseVO IssueRatioassignSureBySync(IssueRatioassignSureConditionVO condition)
        {
            // The null condition is rejected up front, so the request builder never reads AssignID
            // or AssignQty from null.
            if(null==condition)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("同步比例配售出错，参数condition值为null");
                return null;
            }
            try
            {
                // Exceptions during building or sending are logged and converted to null, so a
                // synchronous caller does not have to catch anything.
                return IssueRatioassignSureInfo(condition);
            }
            catch(System.Exception exc)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步比例配售出错:{0}",exc.Message.ToString()));;
                return null;
            }
        }
        /// <summary>
        /// 异步参与比例配售确认
        /// </summary>
        /// <param name="condition">条件查询</param>
        /// <param name="callback">回调函数</param>
        public void IssueRatioassignSureByAsync(IssueRatioassignSureConditionVO condition, WaitCallback callback)
        {
            // Both arguments are validated on the caller's thread. For a null argument nothing is
            // queued and the callback is never called.
            if(condition==null || callback==null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步比例配售出错，参数为null");
                return;
            }
            WaitCallStateVO state = new WaitCallStateVO();
            state.RequestCondition = condition;
            state.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(IssueRatioassignSureInfoState);
            // The method returns before the request runs. The callback fires later on a pool
            // thread, not on the caller's thread.
            ThreadPool.QueueUserWorkItem(waitCallback, state);
        }

        /// <summary>
        /// Pool-thread body. If the request throws, the message is logged and the callback gets
        /// null.
        /// </summary>
        private void IssueRatioassignSureInfoState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                IssueRatioassignSureConditionVO condition = (IssueRatioassignSureConditionVO)state.RequestCondition;
                IssueRatioassignSureResponseVO response;
                try
                {
                    response = IssueRatioassignSureInfo(condition);
                }
                catch (System.Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    response = null;
                }
                // The callback receives the reply as an object. It must cast it to
                // IssueRatioassignSureResponseVO, then check for null and for a negative RetCode.
                state.CallBack(response);
            }
            catch (System.Exception exc)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(exc.Message.ToString());
            }
        }
        private IssueRatioassignSureResponseVO IssueRatioassignSureInfo(IssueRatioassignSureConditionVO condition)
        {
            // Without a logged-in user the method returns null before any request is built or
            // sent.
            UserInfoVO loginUser = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == loginUser)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售出错，用户信息为空");
                return null;
            }

            IssueRatioassignSureRequestVO request = new IssueRatioassignSureRequestVO();
            request.UserID = loginUser.UserID;
            request.AssignID = condition.AssignID;
            // AssignID and AssignQty are copied from the condition unchanged. No range or sign
            // check is made on the quantity here.
            request.AssignQty = condition.AssignQty;
            request.SessionID = loginUser.UserLogoedInfo.SessionID.ToString();
            
            // The request uses the shared "IssuePurchase" communicator. The cast throws if the
            // reply is of another type, and the wrappers catch that.
            IssueRatioassignSureResponseVO response = (IssueRatioassignSureResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(request);

            if (null == response)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售出错，返回包为空");
                return null;
            }
            // A negative code such as -1 is recorded through SetRetMessage under "IssuePurchase"
            // and logged as "message(-1)", but the reply is still returned to the caller. A code
            // of 0 or above is returned without logging.
            if (response.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", response.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("比例配售出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));    
            }

            return response;
        }
    }
}
