/*
 * Fetches one page of bills that have left the warehouse, for the logged-in user, either
 * synchronously or on a thread-pool thread that hands the list to a callback. Both paths run
 * QueryOutBillInfo. It copies paging and sort settings from the condition, adds the current user's
 * ID and session, and sends the request through the BillMemoryData singleton's BillCommunicate.
 * Any failure, whether no user, no reply, a negative return code or an exception, leaves the
 * caller with an empty list. Only a successful reply carrying a list overwrites the shared
 * OutBillTotalCount.
 */
using System;
using System.Collections.Generic;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using SYSCommon.VO.CommonVO;
using BillService.VO;
using BillService.Enum;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using SYSCommon.Library;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;


namespace BillService.Service
{
    public class OutBillQueryService
    {
         /// <summary>
        /// 同步查询已出库仓单
        /// </summary>
        /// <param name="outBillQueryConditionVO"></param>
        public List<OutBillCollectionVO> QueryOutBillBySync(OutBillQueryConditionVO outBillQueryConditionVO)
        {

            if (outBillQueryConditionVO == null)
            {
                throw new ArgumentException("同步查询已出库仓单出错，参数outBillQueryConditionVO为空");
            }
            try
            {
                // The list is empty both for a failed query and for a page with no rows; only the
                // log and the unchanged shared total show that a failure happened.
                List<OutBillCollectionVO> outBillList = QueryOutBillInfo(outBillQueryConditionVO);
                return outBillList;
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
                // An exception, such as having no logged-in user, is logged and turned into an
                // empty list, so callers never receive null.
                return new List<OutBillCollectionVO>();
            }
        }

        /// <summary>
        /// 异步请求查询已出库仓单
        /// </summary>
        /// <param name="outBillQueryConditionVO"></param>
        /// <param name="callback"></param>
        public void QueryOutBillByAsync(OutBillQueryConditionVO outBillQueryConditionVO, System.Threading.WaitCallback callback)
        {
            if (outBillQueryConditionVO == null)
            {
                throw new ArgumentException("异步查询已出库仓单出错，参数outBillQueryConditionVO为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询已出库仓单出错，参数callback值为空");
            }
            WaitCallStateVO wvo = new WaitCallStateVO();
            // Condition and callback go into one state object because QueueUserWorkItem passes the
            // worker a single argument.
            wvo.RequestCondition = outBillQueryConditionVO;
            wvo.CallBack = callback;
            System.Threading.WaitCallback waitCallBack = new System.Threading.WaitCallback(QueryOutBillInfoState);              //创建一个，执行方法体的waitCallBak
            // Returns immediately; the query and then the callback run later on a pool thread, not
            // on the caller's thread.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallBack, wvo);//把waitCallback马上压入线程池    
        }

        /// <summary>
        /// 异步查询已出库仓单方法
        /// </summary>
        /// <param name="o"></param>
        private void QueryOutBillInfoState(Object o)
        {
            // QueryOutBillByAsync always queues a non-null state, so this class never reaches this
            // branch.
            if (o == null)
            {
                throw new ArgumentException("异步查询已出库仓单出错，参数为空");
            }
            try
            {
                WaitCallStateVO ioo = (WaitCallStateVO)o;
                OutBillQueryConditionVO outBillQueryConditionVO = (OutBillQueryConditionVO)ioo.RequestCondition;
                List<OutBillCollectionVO> outBillList;
                try
                {
                    outBillList = QueryOutBillInfo(outBillQueryConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    outBillList = new List<OutBillCollectionVO>();
                }
                // A failed query hands on an empty list, as the synchronous call returns.
                ioo.CallBack(outBillList);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 查询已出库仓单接口
        /// </summary>
        private List<OutBillCollectionVO> QueryOutBillInfo(OutBillQueryConditionVO outBillQueryConditionVO)
        {
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询已出库仓单出错，用户信息为空");
            }
            OutBillQueryRequestVO outBillQueryRequestVO = new OutBillQueryRequestVO();
            outBillQueryRequestVO.UserID = userInfoVO.UserID;
            // The paging and sort fields are copied as they are; for example, CurrentPag 1 with
            // PagNum 30 asks for the first page of 30 rows in the server's terms. No validation
            // happens here.
            outBillQueryRequestVO.CurrentPag = outBillQueryConditionVO.CurrentPag;
            outBillQueryRequestVO.IsAscDesc = outBillQueryConditionVO.IsAscDesc;
            outBillQueryRequestVO.PagNum = outBillQueryConditionVO.PagNum;
            outBillQueryRequestVO.SortFiled = outBillQueryConditionVO.SortFiled;
            outBillQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            OutBillQueryResponseVO outBillQueryResponseVO = (OutBillQueryResponseVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(outBillQueryRequestVO);
            // Starts empty so that the no-reply branch, the error branch and a success without a
            // list all return a non-null list.
            List<OutBillCollectionVO> outBillList = new List<OutBillCollectionVO>();
            if (outBillQueryResponseVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询已出库仓单出错，返回包为空");
            }
            else if (outBillQueryResponseVO.Result.RetCode < 0)
            {
                // The message is replaced with the local text for the code, looked up by its
                // string form. It is used only for the log line, since the caller receives the
                // empty list.
                outBillQueryResponseVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(outBillQueryResponseVO.Result.RetCode.ToString());
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询已出库仓单出错:{0}({1})", outBillQueryResponseVO.Result.RetMessage.ToString(), outBillQueryResponseVO.Result.RetCode.ToString()));
            }
            else if (outBillQueryResponseVO.ResultList.OutBillInfoVOInfoList != null)
            {
                // The shared total is written only here, so a failed query leaves the count from
                // the last successful out-bill query in place.
                BillMemoryData.GetInstance().OutBillTotalCount = outBillQueryResponseVO.Result.TotalCount;
                outBillList = outBillQueryResponseVO.ResultList.OutBillInfoVOInfoList;
            }

            return outBillList;
        }

    }
}
