/*
 * Asks the server for the selected number of a single bill, identified by BilID, on behalf of the
 * logged-in user. It runs synchronously or on a thread-pool thread that delivers the result to a
 * callback. Both paths use GetSelectnum, which builds the request from the bill ID plus the
 * current user's ID and session, sends it through the BillMemoryData singleton's BillCommunicate
 * and hands back the reply's Result object. Unlike the list queries, a negative return code still
 * yields that Result, with its message translated. A missing reply yields null, and an exception
 * yields a new empty result object.
 */
using System;
using BillProtocol.Zenvovel.VO.BillRequestVO;
using SYSCommon.VO.CommonVO;
using BillService.VO;
using BillService.Enum;
using BillProtocol.Zenvovel.VO.BillResponseVO;
using SYSCommon.Library;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using BillProtocol.Zenvovel.VO.BillResultVO;


namespace BillService.Service
{
    public class GetSelectnumQueryService
    {
         /// <summary>
        /// 同步查询所选号
        /// </summary>
        /// <param name="getSelectnumConditionVO"></param>
        public GetSelectnumQueryResultVO GetSelectnumBySync(GetSelectnumConditionVO getSelectnumConditionVO)
        {

            if (getSelectnumConditionVO == null)
            {
                throw new ArgumentException("同步查询所选号出错，参数getSelectnumConditionVO值为空");
            }
            try
            {
                // Null here means no reply arrived. A reply with a negative RetCode is returned as
                // it is, so the caller checks RetCode before using the other fields.
                GetSelectnumQueryResultVO getSelectnumQueryResultVO = GetSelectnum(getSelectnumConditionVO);
                return getSelectnumQueryResultVO;
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
                // An exception, such as having no logged-in user, is logged and replaced by a new
                // empty result rather than null.
                return new GetSelectnumQueryResultVO();
            }
        }

        /// <summary>
        /// 异步请求查询所选号
        /// </summary>
        /// <param name="getSelectnumConditionVO"></param>
        /// <param name="callback"></param>
        public void GetSelectnumByAsync(GetSelectnumConditionVO getSelectnumConditionVO, System.Threading.WaitCallback callback)
        {
            if (getSelectnumConditionVO == null)
            {
                throw new ArgumentException("异步查询所选号出错，参数getSelectnumConditionVO值为空");
            }

            if (callback == null)
            {
                throw new ArgumentException("异步查询所选号出错，参数callback值为空");
            }
            WaitCallStateVO wvo = new WaitCallStateVO();
            wvo.CallBack = callback;
            wvo.RequestCondition = getSelectnumConditionVO;
            System.Threading.WaitCallback waitCallBack = new System.Threading.WaitCallback(GetSelectnumInfoState);              //创建一个，执行方法体的waitCallBak
            // Returns at once. The callback runs later on a pool thread and may receive null, an
            // error result or a real result, exactly as the synchronous call would return.
            System.Threading.ThreadPool.QueueUserWorkItem(waitCallBack, wvo);//把waitCallback马上压入线程池    
        }

        /// <summary>
        /// 异步查询所选号方法
        /// </summary>
        /// <param name="o"></param>
        private void GetSelectnumInfoState(Object o)
        {
            // Not reachable from GetSelectnumByAsync, which always queues a non-null state.
            if (o == null)
            {
                throw new ArgumentException("异步查询所选号出错，参数为空");
            }
            try
            {
                WaitCallStateVO ioo = (WaitCallStateVO)o;
                GetSelectnumConditionVO getSelectnumConditionVO = (GetSelectnumConditionVO)ioo.RequestCondition;
                GetSelectnumQueryResultVO getSelectnumQueryResultVO;
                try
                {
                    getSelectnumQueryResultVO = GetSelectnum(getSelectnumConditionVO);
                }
                catch (Exception queryEx)
                {
                    BillMemoryData.GetInstance().BillLogger.Error(queryEx.Message.ToString());
                    getSelectnumQueryResultVO = new GetSelectnumQueryResultVO();
                }
                // The callback receives the same three outcomes as the synchronous call; an
                // exception it throws is caught below and only logged.
                ioo.CallBack(getSelectnumQueryResultVO);
            }
            catch (Exception ex)
            {
                BillMemoryData.GetInstance().BillLogger.Error(ex.Message.ToString());
            }
        }

      /// <summary>
        /// 查询所选号接口
        /// </summary>
        private GetSelectnumQueryResultVO GetSelectnum(GetSelectnumConditionVO getSelectnumConditionVO)
        {
            UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                throw new Exception("查询所选号出错，用户信息为空");
            }
            GetSelectnumQueryRequestVO getSelectnumQueryRequestVO = new GetSelectnumQueryRequestVO();
            getSelectnumQueryRequestVO.UserID = userInfoVO.UserID;
            getSelectnumQueryRequestVO.BilID = getSelectnumConditionVO.BilID;
            getSelectnumQueryRequestVO.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            GetSelectnumQueryResponsetVO getSelectnumQueryResponsetVO = (GetSelectnumQueryResponsetVO)BillMemoryData.GetInstance().BillCommunicate.GetRepsonseVOByRequestVO(getSelectnumQueryRequestVO);
            // Stays null only on the no-reply branch; both other branches assign the reply's
            // Result.
            GetSelectnumQueryResultVO getSelectnumQueryResultVO = null;
            if (getSelectnumQueryResponsetVO == null)
            {
                BillMemoryData.GetInstance().BillLogger.Error("查询所选号出错，返回包为空");
            }
            else if (getSelectnumQueryResponsetVO.Result.RetCode < 0)
            {
                getSelectnumQueryResponsetVO.Result.RetMessage = SysErrorCode.GetErrorMessageByErrorCode(getSelectnumQueryResponsetVO.Result.RetCode.ToString());
                // The error result is handed back here, unlike the list queries, which discard it,
                // so the caller sees RetCode and the translated RetMessage.
                getSelectnumQueryResultVO = getSelectnumQueryResponsetVO.Result;
                BillMemoryData.GetInstance().BillLogger.Error(string.Format("查询所选号出错:{0}({1})", getSelectnumQueryResponsetVO.Result.RetMessage.ToString(), getSelectnumQueryResponsetVO.Result.RetCode.ToString()));
            }
            else
            {
                getSelectnumQueryResultVO = getSelectnumQueryResponsetVO.Result;
            }

            return getSelectnumQueryResultVO;
        }

    }
}
