/*
 * Asks the "SalePurchase" communicator for the maximum quantity of the ratio allocation named by
 * the condition's AssignID. The whole response object is handed back, so the caller reads its
 * fields. The sync method returns it directly. The async method packs condition and callback into
 * a WaitCallStateVO and delivers the response, or null, from a thread-pool thread.
 */
using System;
using System.Threading;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleService.VO.SaleOperateVO;
using SYSCommon;
using SYSCommon.VO.CommonVO;

namespace SaleService.Service.SaleOperateService
{
    /// <summary>
    /// 比例配售最大数量查询服务类
    /// </summary>
    public class SaleRatioAssignMaxQtyQueryService
    {
        public SaleRatioAssignMaxQtyQueryService() { }

        /// <summary>
        /// 同步查询比例配售最大数量
        /// </summary>
        public SaleRatioAssignMaxQtyQueryResponseVO QuerySaleRatioAssignMaxQtyBySync(SaleRatioAssignMaxQtyQueryConditionVO condition)
        {
            try
            {
                // The condition is not checked here; a null condition throws when AssignID is
                // read, and this catch turns that into a logged null result.
                return QuerySaleRatioAssignMaxQtyInfo(condition);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询比例配售最大数量出错:{0}", ex.Message));
                return null;
            }
        }

        /// <summary>
        /// 异步查询比例配售最大数量
        /// </summary>
        public void QuerySaleRatioassignByAsync(SaleRatioAssignMaxQtyQueryConditionVO condition, WaitCallback callback)
        {
            // Nothing is validated before queuing. A null condition ends as a null response passed
            // to the callback, while a null callback throws when invoked and is only logged.
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;
            state.RequestCondition = condition;
            ThreadPool.QueueUserWorkItem(new WaitCallback(QuerySaleRatioassignInfoState), state);
        }

        private void QuerySaleRatioassignInfoState(object o)
        {
            try
            {
                WaitCallStateVO state = (WaitCallStateVO)o;
                SaleRatioAssignMaxQtyQueryConditionVO condition = (SaleRatioAssignMaxQtyQueryConditionVO)state.RequestCondition;
                SaleRatioAssignMaxQtyQueryResponseVO response;
                try
                {
                    response = QuerySaleRatioAssignMaxQtyInfo(condition);
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    response = null;
                }
                // The callback gets null when the query threw, failed or returned an error code.
                state.CallBack(response);
            }
            catch (Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Returns the response only when RetCode is zero or above. A null packet or a negative
        /// RetCode yields null, and a negative RetCode is first stored through SetRetMessage under
        /// "SalePurchase".
        /// </summary>
        private SaleRatioAssignMaxQtyQueryResponseVO QuerySaleRatioAssignMaxQtyInfo(SaleRatioAssignMaxQtyQueryConditionVO condition)
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("比例配售最大数量查询出错，用户信息为空");
                return null;
            }

            SaleRatioAssignMaxQtyQueryRequestVO request = new SaleRatioAssignMaxQtyQueryRequestVO();
            request.UserID = userInfo.UserID;
            request.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            request.AssignID = condition.AssignID;
            SaleRatioAssignMaxQtyQueryResponseVO response = (SaleRatioAssignMaxQtyQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(request);

            SaleRatioAssignMaxQtyQueryResponseVO result = null;
            if (response == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("比例配售最大数量查询出错，返回包为空");
            }
            else if (response.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", response.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("比例配售最大数量查询出错：{0}({1})", response.Result.RetMessage, response.Result.RetCode.ToString()));
            }
            else
            {
                result = response;
            }
            return result;
        }
    }
}
