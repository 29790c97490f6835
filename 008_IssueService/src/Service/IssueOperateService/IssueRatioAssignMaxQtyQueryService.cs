/*
 * Runs a query keyed by the caller's AssignID and returns the whole reply rather than a list,
 * either directly or through a thread-pool callback. The synchronous method and the pool-thread
 * body both call QueryIssueRatioAssignMaxQtyInfo. It combines the current user's ID and session
 * with the condition's AssignID and sends them over the "IssuePurchase" communicator. The async
 * path stores the condition and the callback in a WaitCallStateVO for the pool thread to unpack.
 * Any failure comes back as a logged null; a non-null reply always had a return code of 0 or
 * above.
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
    /// 查询比例配售服务
    /// </summary>
    public class IssueRatioAssignMaxQtyQueryService
    {
        /// <summary>
        /// 同步查询比例配售
        /// </summary>
        /// <returns>IssueRatioAssignMaxQtyQueryResponseVO</returns>
        public IssueRatioAssignMaxQtyQueryResponseVO QueryIssueRatioAssignMaxQtyBySync(IssueRatioAssignMaxQtyQueryConditionVO condition)
        {
            // No null check is made on the condition here. A null condition passes the user check
            // and then throws when AssignID is read, and that exception is caught below and
            // returned as null.
            try
            {
                return QueryIssueRatioAssignMaxQtyInfo(condition);
            }
            catch(System.Exception exc)
            {
                // Exceptions are logged and turned into null, so a synchronous caller only ever
                // gets a reply or null.
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询比例配售最大数量出错:{0}",exc.Message.ToString()));;
                return null;
            }
        }
        /// <summary>
        /// 异步查询比例配售
        /// </summary>
        /// <param name="condition">条件查询</param>
        /// <param name="callback">回调函数</param>
        public void QueryIssueRatioassignByAsync(IssueRatioAssignMaxQtyQueryConditionVO condition,WaitCallback callback)
        {
            // Neither argument is validated before queuing. Both are packed as they are into the
            // state object, and the pool thread deals with any null.
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;
            state.RequestCondition = condition;
            // The call returns immediately, and the query result reaches the callback later on a
            // pool thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(QueryIssueRatioassignInfoState),state);
        }

        /// <summary>
        /// Pool-thread body. A request that throws, a null condition included, is logged and the
        /// callback gets null; a null callback fails and is only logged.
        /// </summary>
        private void QueryIssueRatioassignInfoState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                IssueRatioAssignMaxQtyQueryConditionVO condition = (IssueRatioAssignMaxQtyQueryConditionVO)state.RequestCondition;
                IssueRatioAssignMaxQtyQueryResponseVO response;
                try
                {
                    response = QueryIssueRatioAssignMaxQtyInfo(condition);
                }
                catch (System.Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    response = null;
                }
                // The callback gets the response as an object. It must cast it to
                // IssueRatioAssignMaxQtyQueryResponseVO and test it for null.
                state.CallBack(response);
            }
            catch (System.Exception exc)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(exc.Message.ToString());
            }
        }
        private IssueRatioAssignMaxQtyQueryResponseVO QueryIssueRatioAssignMaxQtyInfo(IssueRatioAssignMaxQtyQueryConditionVO condition)
        {
            // If no user is logged in, the method stops here with null, and the condition is never
            // read.
            UserInfoVO loginUser = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (null == loginUser)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售最大数量查询出错，用户信息为空");
                return null;
            }

            IssueRatioAssignMaxQtyQueryRequestVO request = new IssueRatioAssignMaxQtyQueryRequestVO();
            request.UserID = loginUser.UserID;
            request.SessionID = loginUser.UserLogoedInfo.SessionID.ToString();
            // AssignID is the only value taken from the condition. It is read after the user
            // check, so this is the line where a null condition throws.
            request.AssignID = condition.AssignID;
            
            // The reply comes from the shared "IssuePurchase" communicator and is cast to the
            // max-quantity response type.
            IssueRatioAssignMaxQtyQueryResponseVO response = (IssueRatioAssignMaxQtyQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssuePurchase"].GetRepsonseVOByRequestVO(request);

            IssueRatioAssignMaxQtyQueryResponseVO queryResult = null;
            if (null == response)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("比例配售最大数量查询出错，返回包为空");
                return null;
            }
            // A negative code such as -4 is kept via SetRetMessage under "IssuePurchase" and
            // logged as "message(-4)", and the method returns null.
            if (response.Result.RetCode < 0)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssuePurchase", response.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("比例配售最大数量查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
                return null;
            }
            // On success, the complete reply object is returned, so callers read its fields
            // directly rather than a result collection.
            queryResult = response;

            return queryResult;
        }
    }
}
