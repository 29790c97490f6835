/*
 * Fetches the current user's trade details from the "IssueTrader" communicator and keeps them in a
 * per-user cache, which can be mirrored to an encrypted buffer file named by trade day and user
 * ID. On the first query while IsFirstCheckUser is set, ReadTradeBuff loads that day's buffer file
 * and points LastTradeID at its last row, which is then sent with the request. HandleTradeInfo
 * drops response rows whose TradeNo is already cached, appends the rest to the cached list in
 * HtDataInfo and advances LastTradeID. Once rows came from the file, or the cache passes 500 rows,
 * WriteTradeBufferInfo writes rows to the file in a fixed 17-field order. The synchronous and
 * callback entry points share QueryTradeInfo.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

using IssueService.VO;

using SYSCommon;
using SYSCommon.VO.CommonVO;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueService.Service
{
	/// <summary>
	/// Service name：  成交查询proxy层(发单与返回包IssueProtocol指定字段层)
	/// Description:    该类主要完成参数的检查、查询条件的组装并发送数据包和数据包的解析并且返回结果集
	/// </summary>
	public class TradeDetailQueryService
	{
		/// <summary>
		/// 用同步方式进行成交查询
		/// </summary>
		/// <param name="tradeDetailQueryConditionVO">成交明细查询条件</param>
		/// <returns>返回该命令的结果集</returns>
		public List<TradeDetailResultCollectionVO> QueryTradeSync(TradeDetailQueryConditionVO tradeDetailQueryConditionVO)
		{
			if (tradeDetailQueryConditionVO == null)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error("同步查询成交明细出错,参数为空");
				return null;
			}
			try
			{
				List<TradeDetailResultCollectionVO> tradeDetailResultCollectionVOList = this.QueryTradeInfo(tradeDetailQueryConditionVO);

				return tradeDetailResultCollectionVOList;
			}
			catch (Exception ex)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("同步查询成交明细出错：{0}", ex.Message.ToString()));
				return null;
			}
		}


		/// <summary>
		/// 用异步方式进行成交查询
		/// </summary>
		/// <param name="callBack">回调方法</param>
		/// <param name="tradeDetailQueryConditionVO">成交明细查询条件</param>
		public void QueryTradeAsync(WaitCallback callBack, TradeDetailQueryConditionVO tradeDetailQueryConditionVO)
		{
			// Both arguments are checked before anything is queued. If either is null, no work
			// item is queued and the callback is never called.
			if (tradeDetailQueryConditionVO == null)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error("异步查询成交明细出错，参数tradeDetailQueryConditionVO值为空");
				return;
			}

			if (callBack == null)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error("异步查询成交明细出错，参数callBack值为空");
				return;
			}

			// The query condition rides in RequestCondition and is cast back on the pool thread in
			// QueryTradeInfoState.
			WaitCallStateVO state = new WaitCallStateVO();
			state.CallBack = callBack;
			state.RequestCondition = tradeDetailQueryConditionVO;

			WaitCallback queryState = new WaitCallback(this.QueryTradeInfoState);
			ThreadPool.QueueUserWorkItem(queryState, state);
		}

		/// <summary>
		/// 回调异步线程并传递查询结果
		/// </summary>
		/// <param name="o">回调线程需要接收的参数</param>
		private void QueryTradeInfoState(object o)
		{
			try
			{
				WaitCallStateVO state = (WaitCallStateVO)o;

				TradeDetailQueryConditionVO tradeDetailQueryConditionVO = (TradeDetailQueryConditionVO)state.RequestCondition;

				List<TradeDetailResultCollectionVO> tradeDetailResultCollectionVOList;
				// A failed query still reaches the callback, with null. Only exceptions from the
				// cast or from the callback itself fall to the outer catch.
				try
				{
					tradeDetailResultCollectionVOList = this.QueryTradeInfo(tradeDetailQueryConditionVO);
				}
				catch (Exception queryEx)
				{
					IssueMemoryData.GetInstance().IssueLogger.Error(queryEx.Message.ToString());
					tradeDetailResultCollectionVOList = null;
				}
				state.CallBack(tradeDetailResultCollectionVOList);
			}
			catch (Exception ex)
			{
				IssueMemoryData.GetInstance().IssueLogger.Error(ex.Message.ToString());
			}
		}

		/// <summary>
		/// 查询成交明细并返回结果
		/// </summary>
		/// <param name="tradeDetailQueryConditionVO">成交查询条件</param>
		/// <returns>返回该命令的结果集</returns>
		private List<TradeDetailResultCollectionVO> QueryTradeInfo(TradeDetailQueryConditionVO tradeDetailQueryConditionVO)
		{
            UserInfoVO curUserInfoVO = CommonMemoryData.GetInstance().GetCurUserInfo();

			if (curUserInfoVO == null)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error("成交查询出错，用户信息为空");
				return null;
			}

			VO.UserDataVO userData = IssueMemoryData.GetInstance().GetUserDataInfo();

			if (userData == null)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error("成交查询出错，没有在内存中找到用户数据");
				return null;
			}

			List<TradeDetailResultCollectionVO> tradeDetailResultCollectionVOList = new List<TradeDetailResultCollectionVO>();
			TradeDetailQueryRequestVO tradeDetailQueryRequestVO = new TradeDetailQueryRequestVO();
			// The flag is cleared right after the file is read, so the file is read only once per
			// set flag, even when it is missing or empty.
			if (userData.IsFirstCheckUser)
			{
				this.ReadTradeBuff(userData, tradeDetailResultCollectionVOList);
				userData.IsFirstCheckUser = false;

				// If the file gave rows, they become the cached list, LastTradeID already points
				// at the last of them, and RecordCount is left unset. If it gave none, the request
				// starts from trade ID 0 with RecordCount -1.
				if (tradeDetailResultCollectionVOList != null && tradeDetailResultCollectionVOList.Count > 0)
				{
					userData.HtDataInfo.Add(Enum.EUserDataName.TradeData.ToString(), tradeDetailResultCollectionVOList);
				}
				else
				{
					userData.LastTradeID = 0;
					tradeDetailQueryRequestVO.RecordCount = -1;
				}
			}
			else
			{
				// Later queries take RecordCount from the caller's condition, which is the only
				// part of the condition used.
				tradeDetailQueryRequestVO.RecordCount = tradeDetailQueryConditionVO.RecordCount;
			}
            //request
            tradeDetailQueryRequestVO.UserID = curUserInfoVO.UserID;
			// LastTradeID is sent as the resume point. It comes from the file, from the reset to
			// 0, or from the last row merged by a previous HandleTradeInfo call.
			tradeDetailQueryRequestVO.LastTradeID = userData.LastTradeID;
            tradeDetailQueryRequestVO.SessionID = curUserInfoVO.UserLogoedInfo.SessionID;

			TradeDetailQueryResponseVO tradeDetailQueryResponseVO = (TradeDetailQueryResponseVO)IssueMemoryData.GetInstance().IssueCommunicates["IssueTrader"].GetRepsonseVOByRequestVO(tradeDetailQueryRequestVO);
			if (tradeDetailQueryResponseVO == null)
			{
                IssueMemoryData.GetInstance().IssueLogger.Error("成交查询出错，返回包为空");
				return null;
			}

			// On an error code the server result is recorded and null is returned; the cache and
			// LastTradeID stay as they were.
			if (tradeDetailQueryResponseVO.Result.RetCode < 0)
			{
                IssueMemoryData.GetInstance().SetRetMessage("IssueTrader", tradeDetailQueryResponseVO.Result);
                IssueMemoryData.GetInstance().IssueLogger.Error(string.Format("成交查询出错:{0}", tradeDetailQueryResponseVO.Result.RetMessage.ToString()));
				return null;
			}

			// HandleTradeInfo removes duplicates from the response's own list in place, and it
			// returns the whole cached list, not only the new rows.
			List<TradeDetailResultCollectionVO> resultCollectionVOList = this.HandleTradeInfo(userData, tradeDetailQueryResponseVO.ResultList.ResultCollection);//处理查询到的成交明细数据单

			return resultCollectionVOList;//返回查询结果
		}

		/// <summary>
		/// 读取成交明细文件
		/// </summary>
		/// <param name="userData">缓存的响应数据VO</param>
		/// <param name="tradeBufferList">成交明细集合</param>
		private void ReadTradeBuff(VO.UserDataVO userData, List<TradeDetailResultCollectionVO> tradeBufferList)
		{
            // The path is {current
            // directory}/IssueModule/Config/{TradeDay}_{CurUserID}_tradeBuffer.buf.
            // HandleTradeInfo builds the same name, and the two must match for a written file to
            // be read back.
            string av_strBufferFileName = string.Format("{0}/IssueModule/Config/{1}_{2}_{3}", Environment.CurrentDirectory, IssueMemoryData.GetInstance().TradeDay, CommonMemoryData.GetInstance().CurUserID, "tradeBuffer.buf");
			System.IO.FileInfo tradebufferFile = new System.IO.FileInfo(av_strBufferFileName);
			// When the file is missing, LastTradeID is left untouched here; QueryTradeInfo sets it
			// to 0 because the list stays empty.
			if (tradebufferFile.Exists)
			{
				this.ReadInfo(tradeBufferList, av_strBufferFileName);

				if (tradeBufferList != null && tradeBufferList.Count > 0)
				{
					// The last row read is the last one written, and its TradeNo becomes the
					// resume point.
					userData.LastTradeID = tradeBufferList[tradeBufferList.Count - 1].TradeNo;
					// With this flag set, later merges append only their new rows to the file
					// instead of writing the whole cache.
					userData.IsWriteTradeFile = true; //数据已在文件中，lastTradeFlowNO
				}
				else
				{
					userData.LastTradeID = 0;
				}
			}

			// Buffer files for this user in the buffer folder that do not match today's name
			// are deleted, so older days' buffers are removed.
			string bufferFolder = System.IO.Path.GetDirectoryName(av_strBufferFileName);
			string[] bufferFiles = System.IO.Directory.Exists(bufferFolder) ? System.IO.Directory.GetFiles(bufferFolder, "*" + CommonMemoryData.GetInstance().CurUserID + "_tradeBuffer.buf", System.IO.SearchOption.TopDirectoryOnly) : new string[0];
			foreach (string bufferFile in bufferFiles)
			{

				System.IO.FileInfo fileInfo = new System.IO.FileInfo(bufferFile);
				if (fileInfo.Name != System.IO.Path.GetFileName(av_strBufferFileName))
				{
					fileInfo.Delete();
				}

			}


		}

		/// <summary>
		/// 读取文件的信息
		/// </summary>
		/// <param name="tradeBufferList">成交明细集合</param>
		/// <param name="strBufferFileName">文件的信息</param>
		private void ReadInfo(List<TradeDetailResultCollectionVO> tradeBufferList, String strBufferFileName)
		{
			// FileMode.Open needs the file to exist, which ReadTradeBuff checks before calling
			// this method.
			System.IO.FileStream aFile = new System.IO.FileStream(strBufferFileName, System.IO.FileMode.Open);
			System.IO.BinaryReader br = new System.IO.BinaryReader(aFile);
			try
			{
				// The loop has no exit condition and ends when a read throws, normally
				// EndOfStreamException at the end of the file. The empty catch keeps the rows read
				// so far. A row cut off partway is not added, because Add runs only after all of
				// its fields are read.
				while (true)
				{
					TradeDetailResultCollectionVO returninfo = new TradeDetailResultCollectionVO();
					System.Reflection.BindingFlags oFlag = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
					// Each non-public String field of the row gets one decrypted ReadString value,
					// in the order GetFields returns the fields. Fields of other types keep their
					// defaults.
					System.Reflection.FieldInfo[] oFieldInfoList = returninfo.GetType().GetFields(oFlag);
					foreach (System.Reflection.FieldInfo oFieldInfo in oFieldInfoList)
					{
						if (oFieldInfo.FieldType.Name.Equals("String"))
						{
							oFieldInfo.SetValue(returninfo, Crypt.Util.SimpleCrypt.DecryptionStr(br.ReadString()));
						}
					}
					tradeBufferList.Add(returninfo);
					returninfo = null;
				}
			}
			catch (Exception) { }
			finally
			{
				br.Close();
				aFile.Close();
			}
		}

		/// <summary>
		/// 处理查询到的成交明细数据单
		/// </summary>
		/// <param name="userData">缓存的响应数据VO</param>
		/// <param name="repTradeInfoList">响应成交明细数据</param>
		public List<TradeDetailResultCollectionVO> HandleTradeInfo(VO.UserDataVO userData, List<TradeDetailResultCollectionVO> repTradeInfoList)
		{
			// The list is fetched from HtDataInfo, or created there first, so
			// resultCollectionVOList is the cached object itself and the AddRange below changes
			// the cache directly.
			List<TradeDetailResultCollectionVO> resultCollectionVOList = new List<TradeDetailResultCollectionVO>();
			//设置缓存数据，若有即从缓存表中读出，添加List表中
			if (userData.HtDataInfo.ContainsKey(Enum.EUserDataName.TradeData.ToString()))
			{
				resultCollectionVOList = (List<TradeDetailResultCollectionVO>)userData.HtDataInfo[Enum.EUserDataName.TradeData.ToString()];
			}
			else
			{
				userData.HtDataInfo.Add(Enum.EUserDataName.TradeData.ToString(), new List<TradeDetailResultCollectionVO>());
				resultCollectionVOList = (List<TradeDetailResultCollectionVO>)userData.HtDataInfo[Enum.EUserDataName.TradeData.ToString()];
			}

			// Example: with cached TradeNo 1, 2, 3 and response rows 3, 4, row 3 is removed and
			// only 4 goes on. The check runs only when both lists have rows.
			if (resultCollectionVOList.Count > 0 && repTradeInfoList.Count > 0) //去除缓存中可能已有的数据，不重复
			{
				Dictionary<long, TradeDetailResultCollectionVO> resultList = new Dictionary<long, TradeDetailResultCollectionVO>();
				foreach (TradeDetailResultCollectionVO p in resultCollectionVOList)
				{
					resultList.Add(p.TradeNo, p);
				}
				for (int i = 0; i < repTradeInfoList.Count; i++)
				{
					if (resultList.ContainsKey(repTradeInfoList[i].TradeNo))
					{
						// RemoveAt shifts the later rows down by one, so i steps back to recheck
						// the row that now sits at this index.
						repTradeInfoList.RemoveAt(i);
						i--;
					}
				}
			}
            string av_strBufferFileName = string.Format("{0}/IssueModule/Config/{1}_{2}_{3}", Environment.CurrentDirectory,IssueMemoryData.GetInstance().TradeDay, CommonMemoryData.GetInstance().CurUserID , "tradeBuffer.buf");
           
			if (repTradeInfoList.Count > 0)
			{
				resultCollectionVOList.AddRange(repTradeInfoList); //缓存数据
				// The last new row sets the next resume ID, the same row the buffer file ends with:
				// the server lists trades in trade order.
				userData.LastTradeID = repTradeInfoList[repTradeInfoList.Count - 1].TradeNo;
			}

			// With the flag set, only this call's new, deduplicated rows are appended, since the
			// file already holds the older ones.
			if (userData.IsWriteTradeFile)//写入文件应该保存的是最新的数据
			{
				this.WriteTradeBufferInfo(repTradeInfoList, av_strBufferFileName); //写成交文件的缓存 
			}
			else if (resultCollectionVOList.Count > 500 && userData.IsWriteTradeFile == false)
			{
				WriteTradeBufferInfo(resultCollectionVOList, av_strBufferFileName);
				userData.IsWriteTradeFile = true;
			}

			// The list returned is the same object held in the cache, so later merges keep adding
			// to it.
			userData.HtDataInfo[Enum.EUserDataName.TradeData.ToString()] = resultCollectionVOList;//将处理后的数据放入userVO
			return resultCollectionVOList;
		}

		/// <summary>
		/// 写成交明细信息到文件
		/// </summary>
		/// <param name="tradeInfoList">成交明细数据信息</param>
		/// <param name="strBufferFileName">文件名</param>
		private void WriteTradeBufferInfo(List<TradeDetailResultCollectionVO> tradeInfoList, String strBufferFileName)
		{
			// A missing folder is created, or the buffer cannot be written.
			new System.IO.DirectoryInfo(System.IO.Path.GetDirectoryName(strBufferFileName)).Create();
			// An existing file is opened for append so its older rows stay; otherwise a new file
			// is created.
			System.IO.FileStream aFile = null;
			if (System.IO.File.Exists(strBufferFileName))
			{
				aFile = new System.IO.FileStream(strBufferFileName, System.IO.FileMode.Append);
			}
			else
			{
				aFile = new System.IO.FileStream(strBufferFileName, System.IO.FileMode.Create);
			}
			System.IO.BinaryWriter bw = new System.IO.BinaryWriter(aFile);
			foreach (TradeDetailResultCollectionVO info in tradeInfoList)
			{
				//不能用反射，字段顺序不能确定
				string[] ss = { info.TradeNo.ToString(), info.OrderNo.ToString(), info.TradeTime.ToString(), info.BSFlag.ToString(), info.CommodityID.ToString(), info.TradePrice.ToString(), info.TradeQty.ToString(), info.TradePayment.ToString(), info.TransferPrice.ToString(), info.Close_PL.ToString(), info.CloseAddedTax.ToString(), info.TradeFee.ToString(), info.AddCommFee.ToString(), info.StorageFee.ToString(), info.InsuranceFee.ToString(), info.TrusteeFee.ToString(), info.TradeType.ToString() };
				foreach (string s in ss)
				{
					if (s != null)
					{
						bw.Write(Crypt.Util.SimpleCrypt.EncryptionStr(s));
					}
					else
					{
						bw.Write("");
					}
				}
				// Flushing after each row pushes that row to the stream before the next is built.
				bw.Flush();

			}
			bw.Close();
			aFile.Close();
		}
	}
}
