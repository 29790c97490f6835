using System;
using System.Collections.Generic;
using System.Threading;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactService.Enum;
using ReactService.VO;
using SYSCommon.VO.CommonVO;

namespace ReactService.Service
{
    /// <summary>
    /// 增量查询服务的公共部分(委托、持仓汇总、持仓明细): the server sends the rows changed since the update time
    /// of the last reply, and they are merged into the user's cached list.
    /// </summary>
    /// <typeparam name="T">列表中一行的类型</typeparam>
    public abstract class IncrementalQueryService<T>
    {
        private readonly string queryName;
        private readonly EUserDataName dataName;
        private readonly Func<T, string> getKey;
        private readonly Func<T, bool> isGone;

        /// <summary>
        /// 增量查询服务
        /// </summary>
        /// <param name="queryName">查询的名称, the start of every log message (e.g. 委托查询)</param>
        /// <param name="dataName">用户数据中缓存列表的名称</param>
        /// <param name="getKey">一行的主键: a new row replaces the cached row with the same key</param>
        /// <param name="isGone">为真时从列表中删除该行, or null when no row is removed</param>
        protected IncrementalQueryService(string queryName, EUserDataName dataName, Func<T, string> getKey, Func<T, bool> isGone)
        {
            this.queryName = queryName;
            this.dataName = dataName;
            this.getKey = getKey;
            this.isGone = isGone;
        }

        /// <summary>
        /// 记下返回包的修改时间
        /// </summary>
        protected abstract void SetUpdateTime(UserDataVO userData, string updateTime);

        /// <summary>
        /// 发送查询请求
        /// </summary>
        /// <param name="userInfo">当前用户</param>
        /// <param name="userData">用户数据: the request asks for the rows changed since its update time of this list</param>
        /// <param name="rows">返回包中的记录, null when the reply has none</param>
        /// <param name="newUpdateTime">返回包的修改时间</param>
        /// <returns>返回包的结果, null when there is no reply or no result</returns>
        protected abstract ResultVO Send(UserInfoVO userInfo, UserDataVO userData, out List<T> rows, out string newUpdateTime);

        /// <summary>
        /// 查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called with the user's whole list, or null when the query failed</param>
        /// <param name="tryMuch">强制刷新: asks until the server reports a change</param>
        protected void QueryAsync(WaitCallback callback, bool tryMuch)
        {
            ServiceRequest.Start(queryName + "异步出错，参数{0}值为空", callback, tryMuch ? new Func<object>(TryQuery) : QueryOnce);
        }

        private List<T> TryQuery()
        {
            List<T> list = null;
            for (int i = 0; i < Constans.TRYCOUNT; i++)
            {
                int newCount;
                list = Query(out newCount);
                if (list == null || newCount > 0)
                {
                    break;
                }
                Thread.Sleep(Constans.TRYINTERVAL);
            }
            return list;
        }

        private List<T> QueryOnce()
        {
            int newCount;
            return Query(out newCount);
        }

        /// <summary>
        /// 查询并合并到缓存列表
        /// </summary>
        /// <param name="newCount">返回包中的记录数</param>
        /// <returns>合并后的列表, null when the query failed</returns>
        protected List<T> Query(out int newCount)
        {
            newCount = 0;
            UserInfoVO userInfo = ServiceRequest.CurrentUser(queryName);
            if (userInfo == null)
            {
                return null;
            }
            UserDataVO userData = ReactMemoryData.GetInstance().GetUserDataInfo();
            List<T> rows;
            string newUpdateTime;
            ResultVO result = ServiceRequest.CheckResult(queryName, Send(userInfo, userData, out rows, out newUpdateTime));
            if (result == null || result.RetCode < 0)
            {
                return null;
            }
            lock (userData)
            {
                List<T> newList = rows ?? new List<T>();
                newCount = newList.Count;
                List<T> list = CommonMethod.MergeList((List<T>)userData.HtDataInfo[dataName.ToString()], newList, getKey, isGone);
                userData.HtDataInfo[dataName.ToString()] = list;
                SetUpdateTime(userData, newUpdateTime);
                return list;
            }
        }
    }
}
