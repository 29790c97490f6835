/*
 * Fetches the current user's orders from the IssueTrader channel and merges them into the order
 * list cached in the user data under the OrderData key. The fetch runs either on the caller's
 * thread or on a thread-pool thread that passes the result to a callback. Each query sends the
 * update time stored in the user data, and a successful reply's time replaces it. On the first
 * query the cache and that time are seeded from an encrypted local file. ListenStart runs a
 * background loop that rewrites the file every minute when new orders have arrived and the cache
 * holds more than 500 entries, holding the user data's SyncRoot lock as the merge does.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using Crypt.Util;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;
using IssueService.Enum;
using IssueService.VO;
using SYSCommon.VO.CommonVO;
namespace IssueService.Service
{
    /// <summary>
    /// 委托查询类
    /// </summary>
    public class OrderQueryService
    {
        /// <summary>
        /// 同步委托查询
        /// </summary>
        /// <returns></returns>
        public List<OrderResultCollectionVO> QueryOrderSync()
        {
            // Any exception from the query is logged and turned into a null result, so callers see
            // null both for errors and for replies that bring no orders.
            try
            {
                List<OrderResultCollectionVO> orderInfoList = this.QueryOrderInfo();
                return orderInfoList;
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询委托失败：{0}", ex.Message.ToString()));
                return null;
            }
        }

        /// <summary>
        /// 异步委托查询
        /// </summary>
        /// <param name="callback"></param>
        public void QueryOrderAsync(WaitCallback callback)
        {
            // Without a callback nothing could receive the result, so the query is not queued at
            // all.
            if (callback == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("异步查询委托失败，参数callback为空");
                return;
            }
            WaitCallStateVO waitCall = new WaitCallStateVO();
            waitCall.CallBack = callback;
            WaitCallback waitCallback = new WaitCallback(this.QueryOrderInfoState);
            ThreadPool.QueueUserWorkItem(waitCallback, waitCall);
        }

        /// <summary>
        /// 委托查询线程
        /// </summary>
        /// <param name="o"></param>
        private void QueryOrderInfoState(object o)
        {
            try
            {
                WaitCallStateVO waitCall = (WaitCallStateVO)o;
                List<OrderResultCollectionVO> orderInfoList;
                // The inner catch turns a query failure into null so the callback still runs; the
                // outer catch covers only the cast of the state and exceptions thrown by the
                // callback itself.
                try
                {
                    orderInfoList = this.QueryOrderInfo();
                }
                catch (Exception queryEx)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
                    orderInfoList = null;
                }
                waitCall.CallBack(orderInfoList);
            }
            catch (Exception ex)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
            }
        }

        #region 查询委托详细信息

        /// <summary>
        /// 查询委托信息
        /// </summary>
        /// <returns></returns>
        private List<OrderResultCollectionVO> QueryOrderInfo()
        {
            // Both the logged-in user (for the ID and session) and the per-user data (for the
            // update time and the cache) must exist; missing either ends the query with null
            // before anything is sent.
            UserInfoVO userInfo = SYSCommon.CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("委托查询出错，用户信息为空");
                return null;
            }
            UserDataVO userDataInfo = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userDataInfo == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("委托查询出错，内存中没有用户数据");
                return null;
            }
            // The file is read before the request is built, so the UpdateTime sent below is the
            // one restored from the file, and the cache already holds the saved orders that the
            // reply is merged into.
            if (this.isFirstQuery)
            {
                //如果第一次调用，读取本地的委托缓存文件
                this.ReadOrderBufferInfo();
                this.isFirstQuery = false;
            }
            OrderQueryRequestVO queryRequest = new OrderQueryRequestVO();
            queryRequest.UserID = userInfo.UserID;
            queryRequest.UpdateTime = userDataInfo.OrderUpdateTime;
            queryRequest.SessionID = userInfo.UserLogoedInfo.SessionID;
            OrderQueryResponseVO queryResponse = (OrderQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(queryRequest);
            if (queryResponse == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("委托查询出错,返回包为空");
                return null;
            }
            // A negative RetCode marks a failed query: the result is stored through SetRetMessage
            // for the IssueTrader channel, the stored update time is left unchanged, and the
            // method falls through to return null.
            if (queryResponse.Result.RetCode < 0L)
            {
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", queryResponse.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("委托查询出错:{0}", queryResponse.Result.RetMessage.ToString()));
            }
            else if (queryResponse.ResultList != null && queryResponse.ResultList.ResultCollection != null)
            {
                // The server's update time is saved before the merge so the next query starts from
                // it; a non-negative reply without a result list leaves the time as it was.
                userDataInfo.OrderUpdateTime = queryResponse.Result.UpdateTime;
                List<OrderResultCollectionVO> retOrderInfoList;
                // Taking the user data's SyncRoot makes this merge, the merge in OrderService and
                // the file writer in Listen touch the cached list one at a time.
                lock (userDataInfo.HtDataInfo.SyncRoot)
                {
                    retOrderInfoList = this.HandleOrderInfo(userDataInfo, queryResponse.ResultList.ResultCollection);
                }
                return retOrderInfoList;
            }
            return null;
        }

        /// <summary>
        /// 处理订单数据
        /// </summary>
        /// <param name="userData"></param>
        /// <param name="repOrderInfoList"></param>
        private List<OrderResultCollectionVO> HandleOrderInfo(UserDataVO userData, List<OrderResultCollectionVO> repOrderInfoList)
        {
            List<OrderResultCollectionVO> orderList = new List<OrderResultCollectionVO>();
            // The OrderData entry is created empty if absent, so the cast below always finds a
            // list; that empty list stays in the cache even when the method later returns null.
            if (!userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
            {
                userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), new List<OrderResultCollectionVO>());
            }
            orderList = (List<OrderResultCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];
            // Any order in the reply marks the cache as changed, so the Listen thread may rewrite
            // the file on its next pass.
            if (repOrderInfoList.Count > 0)
            {
                //应答包中如果有数据，更新本地缓存
                this.isNeedWriteLocal = true;
            }
            #region 把查询到的委托信息整理到缓存中
            // Merge by OrderNo: each reply order replaces the cached order with the same number or
            // is appended. For example, cache [1001, 1002] and reply [1002*, 1003] give [1001,
            // 1002*, 1003]. The reply list is emptied as it is consumed, and each lookup scans the
            // whole cache.
            if (orderList.Count > 0)
            {
                //缓存中如果有处理结果数据
                while (repOrderInfoList.Count > 0)
                {
                    OrderResultCollectionVO repOrderInfo = repOrderInfoList[0];
                    bool isContainsOrderItem = false;

                    for (int i = 0; i < orderList.Count; i++)
                    {
                        if (repOrderInfo.OrderNo == orderList[i].OrderNo)
                        {
                            orderList[i] = repOrderInfo;
                            isContainsOrderItem = true;
                            break;
                        }
                    }
                    if (!isContainsOrderItem)
                    {
                        orderList.Add(repOrderInfo);
                    }
                    repOrderInfoList.RemoveAt(0);
                }
            }
            else if (repOrderInfoList.Count > 0)
            {
                // With an empty cache, the reply's list object itself becomes the cached list,
                // without copying.
                orderList = repOrderInfoList;
            }
            else
            {
                // With an empty cache and an empty reply, nothing is merged and the caller gets
                // null.
                return null;
            }
            #endregion
            userData.HtDataInfo[EUserDataName.OrderData.ToString()] = orderList;
            return orderList;
        }

        #endregion

        #region 委托查询，委托缓存相关

        /// <summary>
        /// 是否需要重新生成委托缓存文件
        /// </summary>
        private bool isNeedWriteLocal = false;

        /// <summary>
        /// 是否第一次进行委托查询
        /// </summary>
        private bool isFirstQuery = true;

        /// <summary>
        /// 本地委托缓存文件
        /// </summary>
        /// <param name="orderInfoList"></param>
        /// <param name="fileName"></param>
        private void WriteOrderBufferInfo(List<OrderResultCollectionVO> orderInfoList, string fileName)
        {
            FileStream fs = null;
            UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                IssueMemoryData.GetInstance().IssueLogger.Error("写入委托缓存出错，内存中没有用户数据");
                return;
            }
            // The directory is created if it does not exist. Every file in it whose name contains
            // orderBuffer.buf is then removed, whatever trade day or user it belongs to, so only
            // the file written now remains.
            DirectoryInfo dirInfo = new DirectoryInfo(string.Format("{0}/IssueModule/Config", Environment.CurrentDirectory));
            dirInfo.Create();
            foreach (FileInfo file in dirInfo.GetFiles())
            {
                if (file.Name.Contains("orderBuffer.buf"))
                {
                    //先删除原来所有的委托缓存，再重新生成新文件
                    file.Delete();
                }
            }
            fs = new FileStream(fileName, FileMode.Create);
            BinaryWriter bw = new BinaryWriter(fs);
            // File layout: a length-prefixed encrypted update time, then nine length-prefixed
            // strings per order in the order listed below; ReadOrderBufferInfo relies on this
            // order and count.
            bw.Write(SimpleCrypt.EncryptionStr(userData.OrderUpdateTime.ToString()));
            //回写加密的委托
            foreach (OrderResultCollectionVO order in orderInfoList)
            {
                string[] orderStrs ={order.OrderNo.ToString(),order.OrderTime,
                             order.Status.ToString(),order.BSFlag.ToString(),
                             order.CommodityID,order.OrderPrice.ToString(),
                             order.OrderQuantity.ToString(),order.BalanceQty.ToString(),order.WithdrawTime};
                foreach (var item in orderStrs)
                {
                    // A null field is written as an empty string so every order still takes nine
                    // entries and the reader stays aligned.
                    if (item != null)
                    {
                        bw.Write(SimpleCrypt.EncryptionStr(item));
                    }
                    else
                    {
                        bw.Write("");
                    }
                }
                bw.Flush();
            }
            bw.Close();
            fs.Close();
        }

        /// <summary>
        /// 监听本地委托
        /// </summary>
        public void ListenStart()
        {
            // As a background thread, the listener does not keep the process alive at exit; each
            // call starts another thread.
            Thread getLocalOrderInfoThread = new Thread(new ThreadStart(this.Listen));
            getLocalOrderInfoThread.IsBackground = true;
            getLocalOrderInfoThread.Start();
        }


        /// <summary>
        /// 监听本地委托线程
        /// </summary>
        private void Listen()
        {
            // The user data is fetched once, before the loop; every pass waits 60000 ms (one
            // minute), whether or not it wrote the file.
            UserDataVO userDataInfo = IssueMemoryData.GetInstance().GetUserDataInfo();
            while (true)
            {
                //用户断线之后线程睡眠
                if (userDataInfo == null || userDataInfo.HtDataInfo == null || !userDataInfo.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()))
                {
                    Thread.Sleep(60000);
                    continue;
                }
                try
                {
                    List<OrderResultCollectionVO> orderInfoList = (List<OrderResultCollectionVO>)userDataInfo.HtDataInfo[EUserDataName.OrderData.ToString()];
                    // The user data's lock, which the merges of the order services take too, so
                    // the list does not change while this thread writes the file.
                    lock (userDataInfo.HtDataInfo.SyncRoot)
                    {
                        // The file is rewritten only when new orders have arrived and the cache
                        // holds more than 500 orders; with exactly 500, nothing is written and the
                        // flag stays set for a later pass.
                        if (this.isNeedWriteLocal)
                        {
                            //如果需要更新委托缓存，同时行数大于500行
                            if (orderInfoList.Count > 500)
                            {
                                // The flag is cleared before writing, so a later query that brings
                                // orders sets it again for the next pass.
                                this.isNeedWriteLocal = false;
                                string tradeDay = IssueMemoryData.GetInstance().TradeDay;
                                string curUserID = SYSCommon.CommonMemoryData.GetInstance().CurUserID;
                                string fileName = string.Format("{0}/IssueModule/Config/{1}_{2}_{3}", Environment.CurrentDirectory, tradeDay, curUserID, "orderBuffer.buf");
                                this.WriteOrderBufferInfo(orderInfoList, fileName);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    IssueMemoryData.GetInstance().IssueLogger.Error("监听本地委托出错");
                }
                Thread.Sleep(60000);
            }
        }

        /// <summary>
        /// 读取本地委托缓存文件
        /// </summary>
        private void ReadOrderBufferInfo()
        {
            List<OrderResultCollectionVO> orderInfoList = new List<OrderResultCollectionVO>();
            try
            {
                UserDataVO userDataInfo = IssueMemoryData.GetInstance().GetUserDataInfo();
                if (userDataInfo == null || userDataInfo.HtDataInfo == null) return;
                if (string.IsNullOrEmpty(userDataInfo.OrderBufferPath))
                {
                    // The file that Listen writes, unless the host has named another one.
                    userDataInfo.OrderBufferPath = string.Format("{0}/IssueModule/Config/{1}_{2}_{3}", Environment.CurrentDirectory, IssueMemoryData.GetInstance().TradeDay, SYSCommon.CommonMemoryData.GetInstance().CurUserID, "orderBuffer.buf");
                }
                // With no file, the cache starts as an empty list, and OrderUpdateTime keeps
                // whatever value the user data already held.
                if (!File.Exists(userDataInfo.OrderBufferPath))
                {
                    userDataInfo.HtDataInfo.Add(EUserDataName.OrderData.ToString(), orderInfoList);
                    return;
                }
                using (FileStream fs = new FileStream(userDataInfo.OrderBufferPath, FileMode.Open))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        // The first string is the update time written by WriteOrderBufferInfo;
                        // orders follow until the stream ends.
                        userDataInfo.OrderUpdateTime = SimpleCrypt.DecryptionStr(br.ReadString());
                        //解密委托
                        while (fs.Position < fs.Length)
                        {
                            OrderResultCollectionVO order = new OrderResultCollectionVO();
                            BindingFlags bFlags = BindingFlags.NonPublic | BindingFlags.Instance;
                            // Non-public string fields are filled in their declaration (metadata)
                            // order, which is the nine-field write order; reflection alone does
                            // not guarantee an order.
                            FieldInfo[] fieldInfos = order.GetType().GetFields(bFlags);
                            Array.Sort(fieldInfos, (a, b) => a.MetadataToken.CompareTo(b.MetadataToken));
                            foreach (FieldInfo item in fieldInfos)
                            {
                                // Fields of any other type are skipped and consume no entry from
                                // the file.
                                if (item.FieldType.Name.Equals("String"))
                                {
                                    item.SetValue(order, SimpleCrypt.DecryptionStr(br.ReadString()));
                                }
                            }
                            orderInfoList.Add(order);
                        }
                        // The orders read become the cache, so the next query, which asks only for
                        // orders changed after the file's update time, adds to them.
                        userDataInfo.HtDataInfo[EUserDataName.OrderData.ToString()] = orderInfoList;
                    }
                }
            }
            catch (Exception ex)
            {
                // A read failure is only logged; orders read so far are not put in the cache,
                // because that assignment comes after the loop.
                IssueMemoryData.GetInstance().IssueLogger.Error("读取委托本地缓存失败： " + ex.Message);
            }
        }

        #endregion
    }
}
