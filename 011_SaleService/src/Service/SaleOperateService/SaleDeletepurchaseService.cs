/*
 * Cancels the purchase identified by PurchaseID for the current user over the SalePurchase channel
 * and returns the server's response. The sync entry runs the request directly. The async entry
 * bundles condition and callback into a WaitCallStateVO and queues SaleDeletepurchaseInfoState on
 * the thread pool, which passes the response, or null, to the callback. Null means no usable
 * response: no logged-in user, a null reply, or an exception.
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
    /// 撤销申购类
    /// </summary>
    public class SaleDeletepurchaseService
    {
        /// <summary>
        ///  根据商品撤销申购条件查询商品撤销申购（同步方式）
        /// </summary>
        /// <param name="condition">商品撤销申购查询条件</param>
        /// <returns>商品撤销申购</returns>
        public SaleDeletepurchaseResponseVO SaleDeletepurchaseBySync(SaleDeletepurchaseConditionVO condition)
        {
            // A null condition is logged and turned into null, so it looks the same to the caller
            // as a failed cancellation.
            if (condition == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步撤销商品申购出错，参数condition值为null");
                return null;
            }
            try
            {
                return this.SaleDeletepurchaseInfo(condition);
            }
            catch (System.Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步撤销商品申购出错:{0}", e.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        ///  根据商品撤销申购条件查询商品撤销申购（异步方式）
        /// </summary>
        /// <param name="condition">商品撤销申购查询条件</param>
        /// <param name="callback">回调方法，参数为商品撤销申购返回包</param>
        public void SaleDeletepurchaseByAsync(SaleDeletepurchaseConditionVO condition, WaitCallback callback)
        {
            // If either argument is null, nothing is queued and the callback never runs.
            if (condition == null || callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步撤销商品申购出错，参数为null");
                return;
            }

            WaitCallStateVO waitCallStateVO = new WaitCallStateVO();
            waitCallStateVO.RequestCondition = condition;//查询条件
            waitCallStateVO.CallBack = callback;//call back 函数
            WaitCallback waitCallBack = new WaitCallback(this.SaleDeletepurchaseInfoState);
            // The caller continues at once; the cancellation and the callback run on a pool
            // thread.
            ThreadPool.QueueUserWorkItem(waitCallBack, waitCallStateVO);
        }

        /// <summary>
        /// 主线程通过线程池调用此函数（异步方式）查询商品撤销申购相关信息 
        /// </summary>
        /// <param name="o">查询条件</param>
        private void SaleDeletepurchaseInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCallStateVO = (WaitCallStateVO)o;
                SaleDeletepurchaseConditionVO condition = (SaleDeletepurchaseConditionVO)waitCallStateVO.RequestCondition;
                SaleDeletepurchaseResponseVO saleAsksResultResult;
                // The inner try keeps the callback firing, with null, when the request throws.
                // Cast or callback exceptions are caught by the outer handler and only logged.
                try
                {
                    saleAsksResultResult = this.SaleDeletepurchaseInfo(condition);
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
        /// 根据撤销商品申购条件查询撤销商品申购相关信息
        /// </summary>
        /// <param name="condition">撤销商品申购查询条件</param>
        private SaleDeletepurchaseResponseVO SaleDeletepurchaseInfo(SaleDeletepurchaseConditionVO condition)
        {
            // Condition is not checked for null here; both public entry points check it first.
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();

            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("撤销商品申购出错，用户信息为空");
                return null;
            }
            SaleDeletepurchaseRequestVO requestVO = new SaleDeletepurchaseRequestVO();
            requestVO.UserID = userInfo.UserID;
            requestVO.PurchaseID = condition.PurchaseID;
            requestVO.SessionID = userInfo.UserLogoedInfo.SessionID.ToString();
            // Blocks until the SalePurchase communicator answers. The cast assumes that channel
            // replies with a SaleDeletepurchaseResponseVO.
            SaleDeletepurchaseResponseVO saleDeletepurchaseResnpose = (SaleDeletepurchaseResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SalePurchase"].GetRepsonseVOByRequestVO(requestVO);
            if (saleDeletepurchaseResnpose == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("撤销商品申购出错，返回包为空");
                return null;
            }
            // On a negative RetCode the result is stored through SetRetMessage and logged, yet the
            // response is still returned, so a non-null return does not mean the cancellation
            // succeeded.
            if (saleDeletepurchaseResnpose.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SalePurchase", saleDeletepurchaseResnpose.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("撤销商品申购出错：{0}({1})", saleDeletepurchaseResnpose.Result.RetMessage, saleDeletepurchaseResnpose.Result.RetCode.ToString()));
            }
            return saleDeletepurchaseResnpose;
        }
    }
}
