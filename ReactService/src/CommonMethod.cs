using System;
using System.Collections.Generic;

namespace ReactService
{
    /// <summary>
    /// 公用方法
    /// </summary>
    internal class CommonMethod
    {
        /// <summary>
        /// 合并增量查询的结果: a row whose key is already cached replaces it in place, a new key is
        /// appended, and rows for which isGone is true (closed holdings) are dropped.
        /// </summary>
        /// <param name="cache">用户数据中缓存的列表</param>
        /// <param name="newList">返回包中的列表</param>
        /// <param name="getKey">取主键</param>
        /// <param name="isGone">是否已不存在</param>
        /// <returns>合并后的列表(new list object)</returns>
        internal static List<T> MergeList<T>(List<T> cache, List<T> newList, Func<T, string> getKey, Func<T, bool> isGone)
        {
            List<T> result = cache == null ? new List<T>() : new List<T>(cache);
            foreach (T item in newList)
            {
                int index = result.FindIndex(x => getKey(x) == getKey(item));
                if (index >= 0)
                {
                    result[index] = item;
                }
                else
                {
                    result.Add(item);
                }
            }
            if (isGone != null)
            {
                result.RemoveAll(x => isGone(x));
            }
            return result;
        }
    }
}
