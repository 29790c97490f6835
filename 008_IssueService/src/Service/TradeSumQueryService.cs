/*
 * Queries the current user's trade summary from "IssueTrader" for synchronous and callback
 * callers. The plain path sends one request. The Try path repeats the same request up to four
 * times, one second apart, while the returned collection is empty. Callers can get null (no
 * current user, no response, or an error code) or an empty list (an exception, or no rows after
 * every try). Nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

using SYSCommon;
using SYSCommon.VO.CommonVO;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueService.Service
{
	/// <summary>
	/// Service name：  成交汇总查询proxy层(发单与返回包IssueProtocol指定字段层)
	/// Description:    该类主要完成参数的检查、查询条件的组装并发送数据包和数据包的解析,
	///                 并且返回结果集
	/// </summary>
	public class TradeSumQueryService
	{
		/// <summary>
		/// 用同步方式进行成交汇总查询
		/// </summary>
		/// <returns>返回该命令的结果集</returns>
		public List<TradeSumResultCollectionVO> QueryTradeSumSync()
		{
			// Exceptions give an empty list here, unlike the null that QueryTradeSumInfo returns
			// from its own checks.
			try
			{
				List<TradeSumResultCollectionVO> tradeSumResultCollectionVOList = this.QueryTradeSumInfo();

				return tradeSumResultCollectionVOList;
			}
			catch (Exception ex)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
				return new List<TradeSumResultCollectionVO>();
			}
		}

		/// <summary>
		/// 用异步方式进行成交汇总查询
		/// </summary>
		/// <param name="callBack">回调方法</param>
		public void QueryTradeSumAsync(WaitCallback callBack)
		{
			if (callBack == null)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error("成交汇总异步查询出错，参数callBack值为空");
				return;
			}

			WaitCallStateVO state = new WaitCallStateVO();
			state.CallBack = callBack;

			// As in the other services, the pool thread calls the callback with the list, or with
			// an empty list if the query threw.
			WaitCallback queryState = new WaitCallback(this.QueryTradeSumInfoState);
			ThreadPool.QueueUserWorkItem(queryState, state);
		}

		/// <summary>
		/// 回调异步线程并传递查询结果
		/// </summary>
		/// <param name="o">回调线程需要接收的参数</param>
		private void QueryTradeSumInfoState(object o)
		{
			try
			{
				WaitCallStateVO state = (WaitCallStateVO)o;

				List<TradeSumResultCollectionVO> tradeSumResultCollectionVOList;
				try
				{
					tradeSumResultCollectionVOList = this.QueryTradeSumInfo();
				}
				catch (Exception queryEx)
				{
					IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
					tradeSumResultCollectionVOList = new List<TradeSumResultCollectionVO>();
				}
				state.CallBack(tradeSumResultCollectionVOList);
			}
			catch (Exception ex)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
			}
		}

		/// <summary>
		/// 查询成交汇总并返回结果
		/// </summary>
		/// <returns>返回该命令的结果集</returns>
		private List<TradeSumResultCollectionVO> QueryTradeSumInfo()
		{
			UserInfoVO curUserInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
			if (curUserInfoVO == null)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error("成交汇总查询出错，用户信息为空");
				return null;
			}
            //request
			TradeSumQueryRequestVO tradeSumQueryRequestVO = new TradeSumQueryRequestVO();
            tradeSumQueryRequestVO.UserID = curUserInfoVO.UserID;
            tradeSumQueryRequestVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID;

			List<TradeSumResultCollectionVO> tradeSumResultCollectionVOList = new List<TradeSumResultCollectionVO>();

			TradeSumQueryResponseVO tradeSumQueryResponseVO = (TradeSumQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(tradeSumQueryRequestVO);
			if (tradeSumQueryResponseVO == null)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error("成交汇总查询出错，返回包为空");
				return null;
			}

			// On an error code the server result is recorded under "IssueTrader" before null is
			// returned.
			if (tradeSumQueryResponseVO.Result.RetCode < 0)
			{
				IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", tradeSumQueryResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("查询成交汇总出错:{0}", tradeSumQueryResponseVO.Result.RetMessage.ToString()));
				return null;
			}

			// The response's own collection is returned, and the empty list created above is
			// discarded.
			tradeSumResultCollectionVOList = tradeSumQueryResponseVO.ResultList.ResultCollection;

			return tradeSumResultCollectionVOList;
		}

		/// <summary>
		/// 用异步方式进行数据同步后的成交汇总查询数据
		/// </summary>
		/// <param name="callBack">回调方法</param>
		public void TryQueryTradeSumAsync(WaitCallback callBack)
		{
			if (callBack == null)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error("成交汇总异步查询出错，参数callBack值为空");
				return;
			}

			WaitCallStateVO state = new WaitCallStateVO();
			state.CallBack = callBack;

			WaitCallback queryState = new WaitCallback(this.TryQueryTradeSumInfoState);
			ThreadPool.QueueUserWorkItem(queryState, state);
		}

		/// <summary>
		/// 回调异步线程并传递查询结果
		/// </summary>
		/// <param name="o">本次异步查询的相关条件</param>
		private void TryQueryTradeSumInfoState(object o)
		{
			try
			{
				WaitCallStateVO state = (WaitCallStateVO)o;

				List<TradeSumResultCollectionVO> tradeSumResultCollectionVOList;
				try
				{
					tradeSumResultCollectionVOList = this.TryQueryTradeSumInfo();
				}
				catch (Exception queryEx)
				{
					IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
					tradeSumResultCollectionVOList = new List<TradeSumResultCollectionVO>();
				}
				state.CallBack(tradeSumResultCollectionVOList);
			}
			catch (Exception ex)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
			}
		}

		/// <summary>
		/// 当成交回报不及时，智能查找成交回报直到有数据返回,发送四次，间隔时间1000毫秒，
		/// 当返回包不为空则取消循环
		/// </summary>
		/// <returns>返回该命令的结果集</returns>
		private List<TradeSumResultCollectionVO> TryQueryTradeSumInfo()
		{
			UserInfoVO curUserInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();
			if (curUserInfoVO == null)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error("成交汇总查询出错，用户信息为空");
				return null;
			}
			//request
			TradeSumQueryRequestVO tradeSumQueryRequestVO = new TradeSumQueryRequestVO();
            tradeSumQueryRequestVO.UserID = curUserInfoVO.UserID;
            tradeSumQueryRequestVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID;

			List<TradeSumResultCollectionVO> tradeSumResultCollectionVOList = new List<TradeSumResultCollectionVO>();

			// Example: replies that are empty, empty, then 3 rows cause two 1000 ms sleeps, and
			// the 3 rows come back from the third request. Four empty replies cause four sleeps,
			// about 4 seconds on the pool thread, and return an empty list.
			for (int first = 0; first < 4; first++)
			{
				TradeSumQueryResponseVO tradeSumQueryResponseVO = (TradeSumQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(tradeSumQueryRequestVO);
				// A missing response, list or collection ends the retries at once with null.
				if (tradeSumQueryResponseVO == null || tradeSumQueryResponseVO.ResultList == null || tradeSumQueryResponseVO.ResultList.ResultCollection == null)
				{
					IssueMemoryData.GetInstance().IssueLogger.Error("成交汇总查询出错，返回包为空");
					return null;
				}

				if (tradeSumQueryResponseVO.Result.RetCode < 0)
				{
					IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", tradeSumQueryResponseVO.Result);
					IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("查询成交汇总出错:{0}", tradeSumQueryResponseVO.Result.RetMessage.ToString()));
					return null;
				}

				// An empty collection is not treated as an error; it triggers a wait and another
				// try.
				if (tradeSumQueryResponseVO.ResultList.ResultCollection.Count == 0)
				{
					Thread.Sleep(1000);
				}
				else
				{
					tradeSumResultCollectionVOList = tradeSumQueryResponseVO.ResultList.ResultCollection;
					break;
				}
			}
			return tradeSumResultCollectionVOList;
		}
	}
}
