/*
 * Keeps the current user's order list in the in-memory user data table, merges incremental server
 * replies into it and saves it to a local encrypted buffer file. A query, either synchronous or
 * queued on the thread pool with its result handed to the caller's callback, first loads the
 * buffer file once. It then sends the stored OrderUpdateTime, and the reply is merged by order
 * number under the table's SyncRoot lock before the new update time is kept. A background thread
 * started by ListenStart checks once a minute and rewrites the buffer file when new orders have
 * arrived and the list holds more than 500. The isNeedWriteLocal flag links the query path to that
 * thread.
 */
using System.Collections.Generic;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using Crypt.Util;
using SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;
using SaleService.Enum;
using SaleService.VO;
using SYSCommon;
using SYSCommon.VO.CommonVO;
using UtilLog;

namespace SaleService.Service
{
    /// <summary>
    /// 委托查询
    /// </summary>
    public class OrderQueryService
    {
        /// <summary>
        /// Set when a server reply carries at least one order, and cleared by Listen just before it
        /// writes the buffer file, so the file is rewritten only after new data has come in.
        /// </summary>
        private bool isNeedWriteLocal = false;
        /// <summary>
        /// Makes the first QueryOrderInfo call on this instance load the buffer file before it
        /// contacts the server; later calls work from the in-memory list.
        /// </summary>
        private bool isFirstQuery = true;
        /// <summary>
        /// 同步查询委托
        /// </summary>
        /// <returns></returns>
        public List<OrderResultCollectionVO> QueryOrderSync()
        {
            // A thrown exception is logged and becomes null, the same value QueryOrderInfo returns
            // for missing user info or data, a server error or an empty first reply, so a null
            // result does not tell these cases apart.
            try
            {
                List<OrderResultCollectionVO> orderInfoList = QueryOrderInfo();
                return orderInfoList;
            }
            catch (System.Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(
                    string.Format("同步查询委托失败：{0}", ex.Message.ToString()));
            }
            return null;
        }
        /// <summary>
        /// 异步查询委托
        /// </summary>
        public void QueryOrderAsync(WaitCallback callback)
        {
            // A null callback is only logged and the work item is still queued; the Invoke in
            // QueryOrderInfoState then throws, and that exception is caught and logged there.
            if (callback == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("异步查询委托失败，参数callback为空");
            }
            WaitCallStateVO stateObj = new WaitCallStateVO();
            stateObj.CallBack = callback;

            // QueryOrderInfoState runs on a pool thread, and the state object carries only the
            // callback because this query takes no condition.
            WaitCallback waitCallbackObj = new WaitCallback(QueryOrderInfoState);
            ThreadPool.QueueUserWorkItem(waitCallbackObj, stateObj);
        }
        /// <summary>
        /// 异步查询委托
        /// </summary>
        private void QueryOrderInfoState(object o)
        {
            try
            {
                // The inner catch lets a failed query still reach the callback with null; the
                // outer catch covers the cast and any exception thrown by the callback itself.
                WaitCallStateVO state = (WaitCallStateVO)o;
                List<OrderResultCollectionVO> orderInfoList;
                try
                {
                    orderInfoList = QueryOrderInfo();
                }
                catch (System.Exception queryEx)
                {
                    SaleMemoryData.GetInstance().SaleLogger.Error(queryEx.Message.ToString());
                    orderInfoList = null;
                }
                state.CallBack.Invoke(orderInfoList);
            }
            catch (System.Exception ex)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error(ex.Message.ToString());
            }
        }
        /// <summary>
        /// 委托查询
        /// </summary>
        private List<OrderResultCollectionVO> QueryOrderInfo()
        {
            UserInfoVO userInfo = CommonMemoryData.GetInstance().GetCurUserInfo();
            if (userInfo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("委托查询出错，用户信息为空");
                return null;
            }
            UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("委托查询出错，内存中没有用户数据");
                return null;
            }
            // The file is read before the first request is built because ReadOrderBufferInfo
            // restores OrderUpdateTime, so that first request already starts from the buffered
            // update time.
            if (isFirstQuery)
            {
                ReadOrderBufferInfo();
                isFirstQuery = false;
            }
            OrderQueryRequestVO req = new OrderQueryRequestVO();
            req.UserID = userInfo.UserID;
            // The stored update time is sent with the request and replaced by the reply's
            // UpdateTime after a successful reply, so each query sends the time returned by the
            // previous one.
            req.UpdateTime = userData.OrderUpdateTime;
            req.SessionID = userInfo.UserLogoedInfo.SessionID;
            OrderQueryResponseVO reponseVo =
                (OrderQueryResponseVO)SaleMemoryData.GetInstance().SaleCommunicates["SaleTrader"].GetRepsonseVOByRequestVO(req);
            if (reponseVo == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("委托查询出错,返回包为空");
            }
            else if (reponseVo.Result.RetCode < 0)
            {
                // On a negative RetCode the result is stored as the "SaleTrader" return message
                // and logged, and the method returns null.
                SaleMemoryData.GetInstance().SetRetMessage("SaleTrader", reponseVo.Result);
                SaleMemoryData.GetInstance().SaleLogger.Error(
                    string.Format("委托查询出错:{0}", reponseVo.Result.RetMessage.ToString()));
            }
            else
            {
                // The update time advances only when the reply has a result list; a reply without
                // one leaves the old time in place and returns null.
                if (reponseVo.ResultList != null && reponseVo.ResultList.ResultCollection != null)
                {
                    userData.OrderUpdateTime = reponseVo.Result.UpdateTime;
                    List<OrderResultCollectionVO> orderList;
                    // Listen takes the same SyncRoot lock while it writes the buffer file, so a
                    // merge and a write never overlap on the list.
                    lock (userData.HtDataInfo.SyncRoot)
                    {
                        orderList = HandleOrderInfo(userData, reponseVo.ResultList.ResultCollection);
                    }
                    return orderList;
                }
            }
            return null;
        }
        /// <summary>
        /// 处理委托信息
        /// </summary>
        /// <param name="repOrderInfoList"></param>
        private List<OrderResultCollectionVO> HandleOrderInfo(UserDataVO userData, List<OrderResultCollectionVO> repOrderInfoList)
        {
            // Merges reply orders into the cached list by OrderNo and returns that cached list
            // itself, not a copy. For example, cached orders 1 and 2 with a reply of 2' and 3 give
            // 1, 2', 3: order 2 is replaced in place and order 3 is appended.
            List<OrderResultCollectionVO> orderInfoList = new List<OrderResultCollectionVO>();
            // Creates an empty entry when none exists so the cast below always finds a list.
            if (userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()) == false)
            {
                userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), new List<OrderResultCollectionVO>());
            }
            orderInfoList = (List<OrderResultCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];
            if (repOrderInfoList.Count > 0)
            {
                isNeedWriteLocal = true;
            }
            //说明本地数据中已存在
            if (orderInfoList.Count > 0)
            {
                // Each reply item is taken from the front and searched for linearly in the cache,
                // so the work is the reply count times the cached count, and the reply list ends
                // up empty.
                while (repOrderInfoList.Count > 0)
                {
                    OrderResultCollectionVO infoVo = repOrderInfoList[0];
                    bool isHasExist = false;
                    for (int j = 0; j < orderInfoList.Count; ++j)
                    {
                        //存在相同委托号
                        if (infoVo.OrderNo == orderInfoList[j].OrderNo)
                        {
                            orderInfoList[j] = infoVo;
                            isHasExist = true;
                            break;
                        }
                    }
                    if (!isHasExist)
                    {
                        orderInfoList.Add(infoVo);
                    }
                    repOrderInfoList.RemoveAt(0);
                }
            }
            else
            {
                //本地为空
                if (repOrderInfoList.Count > 0)
                {
                    // With an empty cache, the reply list object itself becomes the cached list.
                    // An empty cache with an empty reply returns null and leaves the empty list in
                    // the table.
                    orderInfoList = repOrderInfoList;
                }
                else return null;
            }
            // Writing the list back is needed for the branch above, where the reply list replaces
            // the cached one.
            userData.HtDataInfo[EUserDataName.OrderData.ToString()] = orderInfoList;
            return orderInfoList;
        }
        /// <summary>
        /// 把本地委托信息缓存到文件中
        /// </summary>
        private void WriteOrderBufferInfo(List<OrderResultCollectionVO> orderInfoList, string fileName)
        {
            // The file layout starts with the encrypted update time. It is followed by nine
            // strings per order in a fixed order, each encrypted, with an unencrypted empty string
            // wherever a value is null. BinaryWriter length-prefixes each string so that
            // BinaryReader.ReadString can read it back.
            System.IO.FileStream oStream = null;
            UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
            if (userData == null)
            {
                SaleMemoryData.GetInstance().SaleLogger.Error("写入委托缓存出错，内存中没有用户数据");
            }
            else
            {
                //1.清空目录下的相关文件
                System.IO.DirectoryInfo root = new System.IO.DirectoryInfo(string.Format("{0}/SaleModule/Config", System.Environment.CurrentDirectory));
                // A missing folder is created, or GetFiles throws and no buffer is ever written.
                root.Create();
                // Every file in the folder whose name contains "orderBuffer.buf" is deleted,
                // including those of other trade days or users, so only the file written next
                // remains.
                System.IO.FileInfo[] Files = root.GetFiles();
                foreach (System.IO.FileInfo file in Files)
                {
                    if (file.Name.Contains("orderBuffer.buf"))
                        file.Delete();
                }
                //2.写重新产生的文件
                oStream = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
                System.IO.BinaryWriter writer = new System.IO.BinaryWriter(oStream);
                writer.Write(SimpleCrypt.EncryptionStr(userData.OrderUpdateTime.ToString()));
                foreach (OrderResultCollectionVO info in orderInfoList)
                {
                    string[] vRawData = { info.OrderNo.ToString(),
                                            info.OrderTime,
                                            info.Status.ToString(),
                                            info.BSFlag.ToString(),
                                            info.CommodityID,
                                            info.OrderPrice.ToString(),
                                            info.OrderQuantity.ToString(),
                                            info.BalanceQty.ToString(),
                                            info.WithdrawTime
                                };
                    for (int i = 0; i < vRawData.Length; i++)
                    {
                        if (vRawData[i] != null)
                        {
                            writer.Write(SimpleCrypt.EncryptionStr(vRawData[i]));
                        }
                        else
                        {
                            writer.Write("");
                        }
                    }
                    // The writer is flushed after each order, so the bytes of the orders already
                    // processed are pushed to the stream as it goes.
                    writer.Flush();
                }
                writer.Close();
                oStream.Close();
            }
        }
        /// <summary>
        /// The thread is a background thread, so it does not keep the process alive, and it loops
        /// for the life of the process.
        /// </summary>
        public void ListenStart()
        {
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(Listen));
            t.IsBackground = true;
            t.Start();
        }
        /// <summary>
        /// 本地监听，避免迫不急待
        /// </summary>
        private void Listen()
        {
            // The user data is fetched once when the thread starts. The loop then waits a minute
            // between checks, including while the order entry does not exist yet.
            UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
            while (true)
            {
                if (userData == null
                    || userData.HtDataInfo == null
                    || userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()) == false)
                {
                    System.Threading.Thread.Sleep(60 * 1000);
                    continue;
                }
                try
                {
                    List<OrderResultCollectionVO> orderCollectoinList = (List<OrderResultCollectionVO>)userData.HtDataInfo[EUserDataName.OrderData.ToString()];
                    // Locks the user data's table, as the merge in QueryOrderInfo does, so the list is
                    // not changed by a query while it is written.
                    lock (userData.HtDataInfo.SyncRoot)
                    {
                        // A write needs both new data and more than 500 orders; with 480 cached
                        // orders the flag stays set and no file is written until a later merge
                        // takes the count past 500. Because the flag is cleared before writing, a
                        // failed write is not retried until another reply brings orders.
                        if (isNeedWriteLocal && orderCollectoinList.Count > 500)
                        {
                            isNeedWriteLocal = false;
                            // The path is
                            // CurrentDirectory/SaleModule/Config/{TradeDay}_{UserID}_orderBuffer.buf,
                            // the same path ReadOrderBufferInfo builds when OrderBufferPath is
                            // empty.
                            string fileName = string.Format("{0}/SaleModule/Config/{1}_{2}_{3}",
                            System.Environment.CurrentDirectory, SaleMemoryData.GetInstance().TradeDay, userData.UserID, "orderBuffer.buf");
                            WriteOrderBufferInfo(orderCollectoinList, fileName);
                        }
                    }
                }
                catch (System.Exception)
                {
                    // A failure is logged and the loop carries on with its next one-minute wait.
                    SaleMemoryData.GetInstance().SaleLogger.Error("监听本地委托出错");
                }
                System.Threading.Thread.Sleep(60 * 1000);
            }
        }
        /// <summary>
        /// 读取委托缓存记录文件中的信息
        /// </summary>
        private void ReadOrderBufferInfo()
        {
            List<OrderResultCollectionVO> orderInfoList = new List<OrderResultCollectionVO>();
            try
            {
                UserDataVO userData = SaleMemoryData.GetInstance().GetUserDataInfo();
                if (userData == null || userData.HtDataInfo == null)
                {
                    return;
                }
                if (string.IsNullOrEmpty(userData.OrderBufferPath))
                {
                    // The file Listen writes for this trade day and user.
                    userData.OrderBufferPath = string.Format("{0}/SaleModule/Config/{1}_{2}_{3}",
                        System.Environment.CurrentDirectory, SaleMemoryData.GetInstance().TradeDay, userData.UserID, "orderBuffer.buf");
                }
                // With no file, an empty list is registered as the order entry and OrderUpdateTime
                // is left unchanged.
                if (System.IO.File.Exists(userData.OrderBufferPath) == false)
                {
                    userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), orderInfoList);
                    return;
                }
                using (System.IO.FileStream iStream = new System.IO.FileStream(userData.OrderBufferPath, System.IO.FileMode.Open))
                {
                    using (System.IO.BinaryReader reader = new System.IO.BinaryReader(iStream))
                    {
                        // The first string in the file restores OrderUpdateTime, which the first
                        // request then sends to the server.
                        userData.OrderUpdateTime = SimpleCrypt.DecryptionStr(reader.ReadString());
                        // Records are read until the end of the stream; each record takes one
                        // string for every String-typed non-public instance field.
                        while (iStream.Position < iStream.Length)
                        {
                            OrderResultCollectionVO infoVo = new OrderResultCollectionVO();
                            System.Reflection.BindingFlags binds = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                            // Fields are filled through reflection over the non-public string
                            // fields of OrderResultCollectionVO, one decrypted string per field, in
                            // their declaration (metadata) order, which is the write order.
                            System.Reflection.FieldInfo[] fInfo = infoVo.GetType().GetFields(binds);
                            System.Array.Sort(fInfo, (a, b) => a.MetadataToken.CompareTo(b.MetadataToken));

                            foreach (System.Reflection.FieldInfo item in fInfo)
                            {
                                // Fields of other types read nothing and keep their default
                                // values.
                                if (item.FieldType.Name.Equals("String"))
                                {
                                    string test = item.Name;
                                    item.SetValue(infoVo, SimpleCrypt.DecryptionStr(reader.ReadString()));
                                }
                            }
                            orderInfoList.Add(infoVo);
                        }
                    }
                }
                // The buffered orders become the cached list, so the next query asks only for
                // orders after the buffered update time.
                if (userData.HtDataInfo.ContainsKey(EUserDataName.OrderData.ToString()) == false)
                {
                    userData.HtDataInfo.Add(EUserDataName.OrderData.ToString(), orderInfoList);
                }
            }
            catch (System.Exception er)
            {
                // A read or decryption error is logged, and the order entry may then be missing
                // from the table; HandleOrderInfo creates it later.
                SaleMemoryData.GetInstance().SaleLogger.Error("读取委托本地缓存失败： " + er.Message);
            }
        }
    }
}
