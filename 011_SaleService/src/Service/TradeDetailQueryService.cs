/*
 * Fetches the user's trade details from the server step by step and keeps the growing list in
 * memory and, once it is large enough, in an encrypted buffer file for the trading day.
 * QueryTradeSync and QueryTradeAsync both run QueryTradeInfo, which on the user's first query
 * loads that file through ReadTradeBuff and ReadInfo, then asks "SaleTrader" for trades after
 * LastTradeID. HandleTradeInfo drops reply trades whose TradeNo is already cached, appends the
 * rest to the list kept in UserDataVO.HtDataInfo under the TradeData key, and writes to the file
 * through WriteTradeBufferInfo. The UserDataVO carries the state shared across calls:
 * IsFirstCheckUser, LastTradeID, IsWriteTradeFile and the cached list.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Data.Common;
using System.IO;

using System.Reflection;
using Crypt.Util;

using UtilLog;
using UtilCommon;

using CommunicateInterface;
using CommunicateInterface.Zenvovel.VO;
using CommunicateInterface.Zenvovel.VO.XmlVO;

using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

using SYSCommon;
using SYSCommon.VO;
using SYSCommon.VO.CommonVO;

using SaleService.VO;

namespace SaleService.Service
{
    /// <summary>
    /// Holds no fields; all state lives in the UserDataVO from SaleMemoryData, so every instance
    /// works on the same per-user list and flags.
    /// </summary>
    public class TradeDetailQueryService
    {
        /// <summary>
        /// 交易明细查询(同步)
        /// </summary>
        /// <param name="tradeDetailQueryConditionVO">交易查询条件信息类(无)</param>
        public List<TradeDetailResultCollectionVO> QueryTradeSync(TradeDetailQueryConditionVO tradeDetailQueryConditionVO)
        {
            // A null condition is logged and answered with null; the condition itself is only read
            // for RecordCount on queries after the first.
            if (tradeDetailQueryConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("同步查询成交明细出错,参数为空");
                return null;
            }
            try
            {
                List<TradeDetailResultCollectionVO> retList = QueryTradeInfo(tradeDetailQueryConditionVO);
                return retList;
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("同步查询成交明细出错：{0}", e.Message.ToString()));
                return null;
            }
             
        }
        /// <summary>
        /// 交易查询(异步)
        /// </summary>
        /// <param name="callBack">异步回调</param>
        /// <param name="tradeDetailQueryConditionVO">交易明细查询条件信息类</param>
        public void QueryTradeAsync(WaitCallback callBack, TradeDetailQueryConditionVO tradeDetailQueryConditionVO)
        {
            // Each null argument is logged separately; in either case nothing is queued and the
            // callback never runs.
            if (tradeDetailQueryConditionVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询成交明细出错，参数tradeDetailQueryConditionVO值为空");
                return;
            }
            if (callBack == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询成交明细出错，参数callBack值为空");
                return;
            }

            WaitCallStateVO waitCall = new WaitCallStateVO();
            waitCall.CallBack = callBack;
            waitCall.RequestCondition = tradeDetailQueryConditionVO;
            WaitCallback TradeQueryCallBack = new WaitCallback(QueryTradeInfoState);
            // Returns at once; QueryTradeInfoState runs the query and the callback on a pool
            // thread.
            ThreadPool.QueueUserWorkItem(TradeQueryCallBack, waitCall);
        }
        /// <summary>
        /// 成交查询异步线程
        /// </summary>
        /// <param name="o">成交查询请求（包含请求条件与查询回调）</param>
        private void QueryTradeInfoState(Object o)
        {
            try
            {
                WaitCallStateVO waitCall = (WaitCallStateVO)o;
                TradeDetailQueryConditionVO tradeDetailQueryConditionVO = (TradeDetailQueryConditionVO)waitCall.RequestCondition;
                // If QueryTradeInfo throws, the callback is not invoked and the exception is only
                // logged below; a handled failure passes null to the callback.
                List<TradeDetailResultCollectionVO> retList = QueryTradeInfo(tradeDetailQueryConditionVO);
                waitCall.CallBack(retList);
            }
            catch (Exception e)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(e.Message.ToString());
            }
        }
        /// <summary>
        /// 发送交易明细查询
        /// </summary>
        /// <param name="tradeDetailQueryConditionVO">交易明细查询信息</param>
        private List<TradeDetailResultCollectionVO> QueryTradeInfo(TradeDetailQueryConditionVO tradeDetailQueryConditionVO)
        {
            // Both the logged-in user and the per-user data held by SaleMemoryData are needed;
            // without either, nothing is sent and null is returned.
            SYSCommon.VO.CommonVO.UserInfoVO userInfoVO = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfoVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("成交查询出错，用户信息为空");
                return null;
            }
            UserDataVO userDataVO = SaleMemoryData.GetInstance().GetUserDataInfo();
            if (userDataVO == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("成交查询出错，没有在内存中找到用户数据");
                return null;
            }
            // htResultList is filled only on the first query, from the buffer file.
            List<TradeDetailResultCollectionVO> htResultList = new List<TradeDetailResultCollectionVO>();
            TradeDetailQueryRequestVO request = new TradeDetailQueryRequestVO();
            // IsFirstCheckUser is cleared right after the file is read, so later calls here skip
            // the file. A non-empty file becomes the cached TradeData list, with its last TradeNo
            // as LastTradeID; an empty or missing file resets LastTradeID to 0 and sets
            // RecordCount to -1.
            if (userDataVO.IsFirstCheckUser)
            {
                ReadTradeBuff(userDataVO, htResultList);

                userDataVO.IsFirstCheckUser = false;
                if (htResultList != null && htResultList.Count > 0)
                {
                    userDataVO.HtDataInfo.Add(SaleService.Enum.EUserDataName.TradeData.ToString(), htResultList);
                }
                else
                {
                    userDataVO.LastTradeID = 0;
                    request.RecordCount = -1;
                }
            }
            else
            {
                // After the first query the caller's RecordCount is forwarded unchanged.
                request.RecordCount = tradeDetailQueryConditionVO.RecordCount;
            }
            request.UserID = userInfoVO.UserID;
            // LastTradeID, set by ReadTradeBuff, by the reset above and by HandleTradeInfo, goes
            // out with every request.
            request.LastTradeID = userDataVO.LastTradeID;
            request.SessionID = userInfoVO.UserLogoedInfo.SessionID;
            TradeDetailQueryResponseVO response = (TradeDetailQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(request);
            if (response == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("成交查询出错，返回包为空");
                return null;
            }
            // A negative RetCode is recorded through SetRetMessage under "SaleTrader" and gives
            // null, leaving the cached list untouched.
            if (response.Result.RetCode < 0)
            {
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", response.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(string.Format("成交查询出错:{0}", response.Result.RetMessage.ToString()));
                return null;
            }
            // The result is the whole accumulated list, cached trades plus new ones, and it is the
            // same list object stored in HtDataInfo, not just this reply's batch.
            List<TradeDetailResultCollectionVO> retList = HandleTradeInfo(userDataVO, response.ResultList.ResultCollection);
            return retList;
        }
        /// <summary>
        /// 交易明细缓冲读取
        /// </summary>
        private void ReadTradeBuff(UserDataVO userData, List<TradeDetailResultCollectionVO> tradeBufferList)
        {
            // The name carries no directory, so it resolves against the current directory; trade
            // day T and user U give "T_U_tradeBuffer.buf".
            string strDataFile = string.Format("{0}_{1}_{2}", SaleMemoryData.GetInstance().TradeDay, userData.UserID, "tradeBuffer.buf");
            FileInfo fileTradeBuffer = new FileInfo(strDataFile);

            // With no file for the current trading day, LastTradeID keeps its value and the list
            // stays empty.
            if (fileTradeBuffer.Exists)
            {
                ReadInfo(tradeBufferList, strDataFile);

                if (tradeBufferList != null && tradeBufferList.Count > 0)
                {
                    // LastTradeID comes from the last record in the file, the one appended most
                    // recently.
                    userData.LastTradeID = tradeBufferList[tradeBufferList.Count - 1].TradeNo;
                    // The trades are already in the file: later ones are appended, the list is
                    // not written again.
                    userData.IsWriteTradeFile = true;
                }
                else
                {
                    userData.LastTradeID = 0;
                }
            }

            // Buffer files for this user from other trading days are deleted, leaving only the
            // current day's file. The folder is named without a trailing "\", which is no
            // separator on Mono.
            string[] files = Directory.GetFiles(Directory.GetCurrentDirectory(), "*" + userData.UserID + "_tradeBuffer.buf", SearchOption.TopDirectoryOnly);
            foreach (string file in files)
            {
                FileInfo fi = new FileInfo(file);
                // strDataFile contains no "\", so LastIndexOf returns -1 and Substring starts at
                // 0, comparing the whole name; any other match, such as a file with another trade
                // day, is deleted.
                if (fi.Name != strDataFile.Substring(strDataFile.LastIndexOf("\\") + 1))
                {
                    fi.Delete();
                }
            }
        }
        /// <summary>
        /// 读取文件
        /// </summary>
        /// <param name="tradeBufferList">交易缓存明细列表</param>
        /// <param name="strBufferFileName">文件路径</param>
        private void ReadInfo(List<TradeDetailResultCollectionVO> tradeBufferList, string strBufferFileName)
        {
            // FileMode.Open needs an existing file, which ReadTradeBuff checks before calling.
            FileStream fs = new FileStream(strBufferFileName, FileMode.Open);
            BinaryReader br = new BinaryReader(fs);
            try
            {
                // The loop has no exit test: it stops when a read throws, normally at the end of
                // the stream, and the empty catch keeps the records read so far. A record cut
                // short is not added, because the throw comes before Add.
                while (true)
                {
                    TradeDetailResultCollectionVO resultVO = new TradeDetailResultCollectionVO();
                    //反射对象所有私有字段
                    BindingFlags flag = BindingFlags.Instance | BindingFlags.NonPublic;
                    // Each record holds one length-prefixed string per private String field of
                    // TradeDetailResultCollectionVO, assigned in the order GetFields returns them;
                    // fields of other types keep their defaults.
                    FieldInfo[] infos = resultVO.GetType().GetFields(flag);
                    foreach (FieldInfo info in infos)
                    {
                        if (info.FieldType.Name.Equals("String"))
                        {
                            string fieldName = info.Name;
                            info.SetValue(resultVO, SimpleCrypt.DecryptionStr(br.ReadString()));//赋值
                        }
                    }

                    tradeBufferList.Add(resultVO);
                    resultVO = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs whether reading ended normally or by an exception, so the file is released
                // either way.
                br.Close();
                fs.Close();
            }
        }
        /// <summary>
        /// 处理成交信息
        /// </summary>
        /// <param name="repTradeInfoList">成交应答列表</param>
        /// <returns>成交列表</returns>
        public List<TradeDetailResultCollectionVO> HandleTradeInfo(UserDataVO userData, List<TradeDetailResultCollectionVO> repTradeInfoList)
        {
            List<TradeDetailResultCollectionVO> allTradeInfoList = new List<TradeDetailResultCollectionVO>();
            // The cached list under the TradeData key is reused, or an empty one is stored first,
            // so allTradeInfoList is always the object HtDataInfo holds.
            if (userData.HtDataInfo.ContainsKey(SaleService.Enum.EUserDataName.TradeData.ToString()))
            {
                allTradeInfoList = (List<TradeDetailResultCollectionVO>)userData.HtDataInfo[SaleService.Enum.EUserDataName.TradeData.ToString()];
            }
            else
            {
                userData.HtDataInfo.Add(SaleService.Enum.EUserDataName.TradeData.ToString(), new List<TradeDetailResultCollectionVO>());
                allTradeInfoList = (List<TradeDetailResultCollectionVO>)userData.HtDataInfo[SaleService.Enum.EUserDataName.TradeData.ToString()];
            }

            // Duplicates are filtered only when both lists have entries, and the reply list is
            // changed in place; cached TradeNo values must be distinct, as Dictionary.Add throws
            // on a repeated key.
            if (allTradeInfoList.Count > 0 && repTradeInfoList.Count > 0)
            {
                Dictionary<Int64, TradeDetailResultCollectionVO> htTradeList = new Dictionary<Int64, TradeDetailResultCollectionVO>();

                foreach (TradeDetailResultCollectionVO tradeInfo in allTradeInfoList)
                {
                    htTradeList.Add(tradeInfo.TradeNo, tradeInfo);
                }

                for (int i = 0; i < repTradeInfoList.Count; i++)
                {
                    if (htTradeList.ContainsKey(repTradeInfoList[i].TradeNo))
                    {
                        repTradeInfoList.RemoveAt(i);
                        // Stepping i back rechecks the element that moved into slot i: for reply
                        // TradeNos [5,6,7] with 6 cached, 6 is removed at i=1 and 7 is then
                        // checked at i=1.
                        i--;
                    }
                }
            }

            string strDataFile = string.Format("{0}_{1}_{2}", SaleMemoryData.GetInstance().TradeDay, userData.UserID, "tradeBuffer.buf");

            // Once the file holds the list, only the newly received trades are appended, before
            // they join the list in memory.
            if (userData.IsWriteTradeFile)
            {
                WriteTradeBufferInfo(repTradeInfoList, strDataFile);
            }

            if (repTradeInfoList.Count > 0)
            {
                allTradeInfoList.AddRange(repTradeInfoList);
                // LastTradeID takes the TradeNo of the first new trade in the reply.
                userData.LastTradeID = repTradeInfoList[0].TradeNo;
            }

            // The file is first written only when the list passes 500 trades: 498 cached plus 5
            // new gives 503, so all 503 are written and from then on only new batches are
            // appended.
            if (allTradeInfoList.Count > 500 && !userData.IsWriteTradeFile)
            {
                WriteTradeBufferInfo(allTradeInfoList, strDataFile);
                userData.IsWriteTradeFile = true;
            }

            // The key is set to the same list object it already held.
            userData.HtDataInfo[SaleService.Enum.EUserDataName.TradeData.ToString()] = allTradeInfoList;
            return allTradeInfoList;
        }
        /// <summary>
        /// 写交易缓存
        /// </summary>
        /// <param name="tradeInfoList">交易记录</param>
        /// <param name="fileName">文件名</param>
        private void WriteTradeBufferInfo(List<TradeDetailResultCollectionVO> tradeInfoList, string fileName)
        {
            FileStream fileStaream = null;
            // An existing file is appended to, so records build up across calls within one trading
            // day.
            if (File.Exists(fileName))
            {
                fileStaream = new FileStream(fileName, FileMode.Append);
            }
            else
            {
                fileStaream = new FileStream(fileName, FileMode.Create);
            }

            BinaryWriter writer = new BinaryWriter(fileStaream);
            foreach (TradeDetailResultCollectionVO tradeInfo in tradeInfoList)
            {
                // Thirteen values per trade in a fixed order; ReadInfo reads them back by field
                // position, not by name.
                string[] tempArray = new string[]{
                                                    tradeInfo.TradeNo.ToString(),
                                                    tradeInfo.OrderNo.ToString(), 
                                                    tradeInfo.TradeTime, 
                                                    tradeInfo.BSFlag.ToString(), 
                                                    tradeInfo.CommodityID.ToString(), 
                                                    tradeInfo.TradePrice.ToString(), 
                                                    tradeInfo.TradeQty.ToString(),
                                                    tradeInfo.TransferPrice.ToString(),
                                                    tradeInfo.Close_PL.ToString(),
                                                    tradeInfo.CloseAddedTax.ToString(),
                                                    tradeInfo.TradeFee.ToString(),
                                                    tradeInfo.AddCommFee.ToString(),
                                                    tradeInfo.TradeType.ToString()
                                                 };
                for (int i = 0; i < tempArray.Length; i++)
                {
                    // Each non-null value is encrypted with SimpleCrypt and written
                    // length-prefixed; a null is written as an unencrypted empty string so the
                    // record keeps all 13 entries.
                    if (tempArray[i] != null)
                    {
                        writer.Write(SimpleCrypt.EncryptionStr(tempArray[i]));
                    }
                    else
                    {
                        writer.Write("");
                    }
                }
                // Flushing after each trade pushes every record to the stream as soon as it is
                // complete.
                writer.Flush();
            }
            writer.Close();
            fileStaream.Close();
        }
    }
}
