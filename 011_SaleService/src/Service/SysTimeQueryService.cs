/*
 * Queries the server time for the logged-in user over the "SaleTrader" communicator and links each
 * call to the one before it through lastSystimeNumber. QuerySysTimeInfo requires both the current
 * user info and SaleMemoryData's user data. It sends the user ID and session, and adds an
 * EncryptCode derived from the number the previous response returned. Each response with a Result
 * stores that number again, so the order of calls on one instance matters. Sync and async callers
 * share the field; the async path runs the query on a thread-pool thread and passes the response
 * to the callback.
 */
using System;
using SaleService.VO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO;
using System.Threading;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using UtilCommon;

namespace SaleService.Service
{
    public class SysTimeQueryService
    {
        /// <summary>
        /// Zero means there is no number yet or the last response had none; in that state no
        /// EncryptCode is sent.
        /// </summary>
        private int lastSystimeNumber;

        /// <summary>
        /// 系统时间查询
        /// </summary>
        /// <returns></returns>
        public SysTimeQueryResponseVO QuerySysTimeBySync()
        {
            try
            {
                SysTimeQueryResponseVO responeVO = this.QuerySysTimeInfo();
               
                return responeVO;
            }
            catch (Exception exp)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( String.Format("同步查询系统时间出错:{0}", exp.Message.ToString()));
                return null;
            }
        }

        public void QuerySysTimeByAsync(WaitCallback callback)
        {
            if (callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( "异步查询系统时间出错，参数callback值为空");
            }
            WaitCallStateVO state = new WaitCallStateVO();
            state.CallBack = callback;

            WaitCallback callbackSec = new WaitCallback(this.QuerySysTimeInfoState);
            ThreadPool.QueueUserWorkItem(callbackSec, state);
        }

        private void QuerySysTimeInfoState(Object o)
        {
            try
            {
                WaitCallStateVO theState = (WaitCallStateVO)o;
                SysTimeQueryResponseVO responeVO;
                try
                {
                    responeVO = this.QuerySysTimeInfo();
                }
                catch (Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    responeVO = null;
                }

                theState.CallBack(responeVO);
            }
            catch (Exception exp)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( exp.Message.ToString());
            }
        }

        private SysTimeQueryResponseVO QuerySysTimeInfo()
        {
            UserInfoVO userInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( "系统时间查询出错，用户信息为空");
                return null;
            }

            // The user data is only checked for presence; none of its values go into the request.
            UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( "系统时间查询出错,内存中没有用户数据");
                return null;
            }
            
            SysTimeQueryRequestVO reqPackageInfo = new SysTimeQueryRequestVO();
            reqPackageInfo.UserID = userInfoVO.UserID;
            reqPackageInfo.SessionID = userInfoVO.UserLogoedInfo.SessionID;
              
            // Example: the first call sends no code. If its response carries Number "12345", the
            // next call sends Encrpt(12345).ToString() as EncryptCode.
            if (lastSystimeNumber != 0)
            {
                reqPackageInfo.EncryptCode =   CommonMemoryData.GetInstance().Encrypt.Encrpt(lastSystimeNumber).ToString();
            }
            ////得到返回的包
            SysTimeQueryResponseVO responeVO = (SysTimeQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(reqPackageInfo);
            //返回包为空
            if (responeVO == null || responeVO.Result == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error( "系统时间查询出错，返回包为空");
                // A response without a Result is returned as is and leaves lastSystimeNumber
                // unchanged.
                return responeVO;
            }
          
            //判断服务器端是否处理该请求
            else if (responeVO.Result.RetCode < 0)
            {
                
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", responeVO.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error( String.Format("查询系统时间出错:{0}", responeVO.Result.RetMessage.ToString()));
            }
            // Reached for both successful and negative RetCodes, so a failed response also updates
            // the stored number. A null Number resets it to 0. A non-numeric Number makes
            // Int32.Parse throw, and the callers' catches turn that into a logged null.
            if (responeVO.Result.Number != null)
                lastSystimeNumber = Int32.Parse(responeVO.Result.Number);
            else
                lastSystimeNumber = 0;

            return responeVO;
        }
    }
}
