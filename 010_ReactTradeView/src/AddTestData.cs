/*
 * Builds a full set of random trading data in memory and pushes it into MainForm and into the
 * shared memory stores. TestData drives the run: it sets up a test user, then creates 20
 * commodities, their quotes, hold details, orders, trades, holdings and funds, and hands each set
 * to a MainForm fill method. Each value object is filled by writing its non-public instance fields
 * by array position through reflection. Later steps read collections built by earlier ones
 * (commodityData, holdDetailList, OrderInfoList), so the call order inside TestData must be kept.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using SYSCommon;
using SYSCommon.VO.CommonVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactService;
using ReactService.VO;
using ReactService.Handle;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;

namespace ReactTradeView
{
    /// <summary>
    /// Test data generator bound to one MainForm; its collections build up across calls and are not
    /// reset, except the quote collections in AddHQDataTest.
    /// </summary>
    public class AddTestData
    {
        /// <summary>
        /// Scratch array shared by the generator methods; each one overwrites it with the fields of
        /// the VO it is filling, so it holds no state between calls.
        /// </summary>
        private FieldInfo[] fields;
        /// <summary>
        /// Commodities keyed by CommodityID. Every later generator iterates this, so its entry
        /// count (20) sets how many quotes, hold details, orders and trades are made.
        /// </summary>
        public Dictionary<string, CommodityCollectionVO> commodityData = new Dictionary<string, CommodityCollectionVO>();
        /// <summary>
        /// Quote objects keyed by CommodityID; cleared and rebuilt on each AddHQDataTest call.
        /// </summary>
        public Dictionary<string, CommDataCollectionVO> commData = new Dictionary<string, CommDataCollectionVO>();
        /// <summary>
        /// Only non-public instance fields are returned, so values are written straight into the
        /// VOs' private storage and bypass any public setters.
        /// </summary>
        private BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
        private MainForm mainForm;
        private Random random = new Random();
        private List<HoldDetailCollectionVO> holdDetailList = new List<HoldDetailCollectionVO>();
        private List<OrderInfoCollectionVO> OrderInfoList = new List<OrderInfoCollectionVO>();
        private List<TradeInfoCollectionVO> tradeInfoList = new List<TradeInfoCollectionVO>();
        private List<HoldInfoCollectionVO> holdInfoList = new List<HoldInfoCollectionVO>();
        private FirmInfoQueryResultVO firmInfoList = new FirmInfoQueryResultVO();
        private List<CommodityCollectionVO> commodityInfoList = new List<CommodityCollectionVO>();
        private List<CommDataCollectionVO> commodityDataList = new List<CommDataCollectionVO>();
        /// <summary>
        /// Fallback user ID. It becomes CurUserID only when none is set, but it is always the key
        /// used for the UserInfoVO added to HtUserInfo.
        /// </summary>
        private string userID = "1234567890";
        /// <summary>
        /// Keeps the form that every generated set is handed to; nothing is generated until
        /// TestData is called.
        /// </summary>
        public AddTestData(MainForm mainForm)
        {
            this.mainForm = mainForm;
        }
        /// <summary>
        /// Runs every generator in dependency order. The empty catch below means an exception in
        /// any step, such as a duplicate key on one of the Add calls, silently skips all remaining
        /// steps.
        /// </summary>
        public void TestData()
        {
            try
            {
                // Keeps an existing CurUserID; only an empty or null one is replaced with the test
                // ID.
                if (string.IsNullOrEmpty(CommonMemoryData.GetInstance().CurUserID))
                {
                    SYSCommon.CommonMemoryData.GetInstance().CurUserID = userID;
                }
                UserInfoVO infovo = new UserInfoVO();
                infovo.IdentityType = "0";//为了测试交易员权限
                CommonMemoryData.GetInstance().HtUserInfo.Add(userID, infovo);
                UserDataVO data = new UserDataVO();
                // Registers an empty UserDataVO under the current user so later lookups by
                // CurUserID have an entry to find.
                ReactMemoryData.GetInstance().HtUserDataInfo.Add(CommonMemoryData.GetInstance().CurUserID, data);
                CommonMemoryData.GetInstance().GetUserInfo(CommonMemoryData.GetInstance().CurUserID).IdentityType = "0";//为了测试交易员权限
                //商品信息
                AddInitTestData();
                // Runs only after AddInitTestData has registered the commodities through
                // CommodityCollectionHandle.
                mainForm.InitReactCard();
                //行情数据
                AddHQDataTest();
                // commodityDataList is filled by AddHQDataTest just above, so the grid gets the
                // same objects that were registered in commData.
                mainForm.FillHQ(commodityDataList);
                mainForm.UpDataTradeCtrl(null);
                mainForm.UPDataHQDataGrid(null);
                //持仓明细
                AddHoldDetailDataTest();
                //挂买卖价
                AddOrderPriceDataTest();
                //当日委托
                AddOrderDataTest();
                //当日成交
                AddTradeDataTest();
                //商品持仓
                AddHoldDataTest();
                //客户资金
                AddFirmInfoTest();
                //商品信息
                AddCommodityInfoTest();
                //预警信息
                AddAlertInfoTest();
            }
            catch (Exception)
            {
            }
        }
        #region 初始化测试数据
        /// <summary>
        /// Creates 20 commodities, i from 0 to 19, and registers them as one dictionary. Indices
        /// below are positions in the reflection field array, so adding, removing or reordering
        /// fields in CommodityCollectionVO shifts every assignment. Index 12 is set last, after its
        /// nested delay-fee list is built.
        /// </summary>
        private void AddInitTestData()
        {
            for (int i = 0; i < 20; i++)
            {
                #region 商品信息
                CommodityCollectionVO commodityCollectionVO = new CommodityCollectionVO();
                FieldInfo[] fields = commodityCollectionVO.GetType().GetFields(flags);
                fields[0].SetValue(commodityCollectionVO, "100023");
                // Formats "10000" followed by i, e.g. i = 3 gives "100003" and i = 12 gives
                // "10000012", so the 20 values stay distinct.
                fields[1].SetValue(commodityCollectionVO, string.Format("10000{0}", i));
                fields[2].SetValue(commodityCollectionVO, "0");
                // The number in the name is (i + 1) * 5, so it runs from 5 for i = 0 to 100 for i
                // = 19.
                fields[3].SetValue(commodityCollectionVO, string.Format("现货白银{0}千克", (i + 1) * 5));
                fields[4].SetValue(commodityCollectionVO, "kg");
                fields[5].SetValue(commodityCollectionVO, "1");
                fields[6].SetValue(commodityCollectionVO, "5000");
                fields[7].SetValue(commodityCollectionVO, "3000");
                fields[8].SetValue(commodityCollectionVO, "1");
                fields[10].SetValue(commodityCollectionVO, "0.1");
                fields[11].SetValue(commodityCollectionVO, "4000");
                fields[9].SetValue(commodityCollectionVO, "1");
                fields[13].SetValue(commodityCollectionVO, "1");
                fields[14].SetValue(commodityCollectionVO, "100");
                fields[15].SetValue(commodityCollectionVO, "102");
                fields[16].SetValue(commodityCollectionVO, "10023");
                fields[17].SetValue(commodityCollectionVO, "0");
                fields[18].SetValue(commodityCollectionVO, "1");
                fields[19].SetValue(commodityCollectionVO, "0.1");
                fields[20].SetValue(commodityCollectionVO, "1");
                fields[21].SetValue(commodityCollectionVO, "10");
                fields[22].SetValue(commodityCollectionVO, "100");
                fields[23].SetValue(commodityCollectionVO, "10000");
                fields[24].SetValue(commodityCollectionVO, "true");
                fields[25].SetValue(commodityCollectionVO, "true");
                fields[26].SetValue(commodityCollectionVO, "true");
                fields[27].SetValue(commodityCollectionVO, "true");
                fields[28].SetValue(commodityCollectionVO, "true");
                fields[29].SetValue(commodityCollectionVO, "true");
                fields[30].SetValue(commodityCollectionVO, "true");
                fields[31].SetValue(commodityCollectionVO, "true");
                fields[32].SetValue(commodityCollectionVO, "true");
                fields[33].SetValue(commodityCollectionVO, "true");
                fields[34].SetValue(commodityCollectionVO, "true");
                fields[35].SetValue(commodityCollectionVO, "true");
                fields[36].SetValue(commodityCollectionVO, "true");
                fields[37].SetValue(commodityCollectionVO, "0.1");
                fields[38].SetValue(commodityCollectionVO, "0.1");
                fields[39].SetValue(commodityCollectionVO, "0.1");
                fields[40].SetValue(commodityCollectionVO, "0.1");
                fields[41].SetValue(commodityCollectionVO, "0.1");
                fields[42].SetValue(commodityCollectionVO, "0.1");
                fields[43].SetValue(commodityCollectionVO, "0.1");
                fields[44].SetValue(commodityCollectionVO, "1");
                fields[45].SetValue(commodityCollectionVO, "0.9");
                fields[46].SetValue(commodityCollectionVO, "0.1");
                fields[47].SetValue(commodityCollectionVO, "0.1");
                fields[48].SetValue(commodityCollectionVO, "1.00kg");

                //延期费
                YanQiInfoVO yanQiInfo = new YanQiInfoVO();
                FieldInfo[] fieldsYanQi = yanQiInfo.GetType().GetFields(flags);
                fieldsYanQi[0].SetValue(yanQiInfo, (10).ToString());//荷重
                fieldsYanQi[1].SetValue(yanQiInfo, (1).ToString());//乘数
                fieldsYanQi[2].SetValue(yanQiInfo, (0.002).ToString());//延期费

                YanQiInfoVO yanQiInfo1 = new YanQiInfoVO();
                FieldInfo[] fieldsYanQi1 = yanQiInfo1.GetType().GetFields(flags);
                fieldsYanQi1[0].SetValue(yanQiInfo1, (100).ToString());
                fieldsYanQi1[1].SetValue(yanQiInfo1, (10).ToString());
                fieldsYanQi1[2].SetValue(yanQiInfo1, (0.003).ToString());
                List<YanQiInfoVO> yanQiInfoList = new List<YanQiInfoVO>();
                yanQiInfoList.Add(yanQiInfo);
                yanQiInfoList.Add(yanQiInfo1);
                YanQiListVO yanQiListVO = new YanQiListVO();
                FieldInfo[] fieldsYanQiInfoList = yanQiListVO.GetType().GetFields(flags);
                // Field 0 of YanQiListVO receives the List object itself, and field 12 of the
                // commodity then receives that wrapper.
                fieldsYanQiInfoList[0].SetValue(yanQiListVO, yanQiInfoList);

                fields[12].SetValue(commodityCollectionVO, yanQiListVO);
                #endregion
                commodityInfoList.Add(commodityCollectionVO);
                // Dictionary.Add throws on a repeated key; commodityData is never cleared, so a
                // second call to this method throws on the first commodity.
                commodityData.Add((commodityCollectionVO.CommodityID), commodityCollectionVO);
            }
            CommodityCollectionHandle.CommodityCollectionAdd(commodityData);
        }
        #endregion
        #region 增加行情数据
        /// <summary>
        /// Public and re-runnable: it clears both quote collections first, then makes one fresh
        /// random quote per commodity and hands the dictionary to CommDataCollectionHandle.
        /// </summary>
        public void AddHQDataTest()
        {
            commData.Clear();
            commodityDataList.Clear();
            foreach (KeyValuePair<string, CommodityCollectionVO> pair in commodityData)
            {
                CommDataCollectionVO commDataCollectionVO = new CommDataCollectionVO();
                fields = commDataCollectionVO.GetType().GetFields(flags);
                fields[0].SetValue(commDataCollectionVO, pair.Value.CommodityID);
                // NextDouble() * 10000 lies in [0, 10000). "n2" rounds to two decimals and adds
                // group separators, e.g. 1234.567 becomes "1,234.57" under an English culture.
                fields[1].SetValue(commDataCollectionVO, (random.NextDouble() * 10000).ToString("n2"));
                fields[2].SetValue(commDataCollectionVO, (random.NextDouble() * 10000).ToString("n2"));
                fields[3].SetValue(commDataCollectionVO, (random.NextDouble() * 10000).ToString("n2"));
                // Next's upper bound is exclusive, so the hour is 10 to 17 and minutes and seconds
                // are 10 to 58. All parts have two digits with no padding, e.g. "2015-11-20
                // 14:37:22".
                fields[4].SetValue(commDataCollectionVO, String.Format("2015-11-20 {0}:{1}:{2}", random.Next(10, 18), random.Next(10, 59), random.Next(10, 59)).ToString());
                fields[5].SetValue(commDataCollectionVO, (random.NextDouble() * 10000).ToString("n2"));
                fields[6].SetValue(commDataCollectionVO, (random.NextDouble() * 10000).ToString("n2"));
                commodityDataList.Add(commDataCollectionVO);
                commData.Add(commDataCollectionVO.CommodityID, commDataCollectionVO);
            }
            CommDataCollectionHandle.CommDataCollectionAdd(commData);
        }
        #endregion
        #region 持仓明细
        /// <summary>
        /// Adds one hold detail per commodity, in commodityData enumeration order. holdDetailList
        /// is not cleared, so calling this again appends a second set and lengthens everything
        /// built from it.
        /// </summary>
        public void AddHoldDetailDataTest()
        {
            foreach (KeyValuePair<string, CommodityCollectionVO> pair in commodityData)
            {
                HoldDetailCollectionVO holdDetailCollectionVO = new HoldDetailCollectionVO();
                fields = holdDetailCollectionVO.GetType().GetFields(flags);
                fields[0].SetValue(holdDetailCollectionVO, random.Next(100, 10000).ToString());
                fields[1].SetValue(holdDetailCollectionVO, random.Next(100, 10000).ToString());
                fields[2].SetValue(holdDetailCollectionVO, pair.Value.CommodityID);
                // Next(1, 2) can only return 1, because the upper bound is exclusive.
                fields[3].SetValue(holdDetailCollectionVO, random.Next(1, 2).ToString());
                fields[4].SetValue(holdDetailCollectionVO, random.Next(100, 10000).ToString());
                fields[5].SetValue(holdDetailCollectionVO, random.Next(100, 10000).ToString());
                fields[6].SetValue(holdDetailCollectionVO, (random.NextDouble() * 100).ToString("n2"));
                fields[7].SetValue(holdDetailCollectionVO, (random.NextDouble() * 100).ToString("n2"));
                fields[8].SetValue(holdDetailCollectionVO, String.Format("2015-11-20 {0}:{1}:{2}", random.Next(10, 18), random.Next(10, 59), random.Next(10, 59)).ToString());
                fields[9].SetValue(holdDetailCollectionVO, (random.NextDouble() * 100).ToString("n2"));
                fields[10].SetValue(holdDetailCollectionVO, (random.NextDouble() * 100).ToString("n2"));
                fields[11].SetValue(holdDetailCollectionVO, (random.NextDouble() * 100).ToString("n2"));
                fields[12].SetValue(holdDetailCollectionVO, String.Format("2015-11-20 {0}:{1}:{2}", random.Next(10, 18), random.Next(10, 59), random.Next(10, 59)).ToString());
                fields[13].SetValue(holdDetailCollectionVO, (10002).ToString());
                fields[14].SetValue(holdDetailCollectionVO, (1000023).ToString());
                holdDetailList.Add(holdDetailCollectionVO);
            }
            // Both tabs receive the same list instance.
            mainForm.FillHoldDetailF2(holdDetailList);
            mainForm.FillHoldDetailF5(holdDetailList);
        }
        #endregion
        #region 挂买卖价
        /// <summary>
        /// Builds one order per commodity. The commodity ID comes from holdDetailList at the same
        /// position, so holdDetailList must hold at least as many entries as commodityData, or
        /// indexing throws.
        /// </summary>
        private void AddOrderPriceDataTest()
        {
            int i = 0;
            foreach (KeyValuePair<string, CommodityCollectionVO> pair in commodityData)
            {
                OrderInfoCollectionVO orderInfoCollectionVO = new OrderInfoCollectionVO();
                fields = orderInfoCollectionVO.GetType().GetFields(flags);
                fields[0].SetValue(orderInfoCollectionVO, random.Next(100000, 200000).ToString());
                fields[1].SetValue(orderInfoCollectionVO, random.Next(100000, 200000).ToString());
                // Next(1, 3) yields 1 or 2; the Next(1, 2) calls below always yield 1.
                fields[2].SetValue(orderInfoCollectionVO, random.Next(1, 3).ToString());
                fields[3].SetValue(orderInfoCollectionVO, random.Next(1, 2).ToString());
                fields[4].SetValue(orderInfoCollectionVO, random.Next(1, 2).ToString());
                fields[5].SetValue(orderInfoCollectionVO, random.Next(1, 2).ToString());
                fields[6].SetValue(orderInfoCollectionVO, holdDetailList[i].CommodityID);
                fields[7].SetValue(orderInfoCollectionVO, (random.NextDouble() * 4000).ToString("n2"));
                // Quantity is 10 to 99.
                fields[8].SetValue(orderInfoCollectionVO, random.Next(10, 100).ToString());
                fields[9].SetValue(orderInfoCollectionVO, (random.NextDouble() * 4000).ToString("n2"));
                fields[10].SetValue(orderInfoCollectionVO, String.Format("2015-11-20 {0}:{1}:{2}", random.Next(10, 18), random.Next(10, 59), random.Next(10, 59)).ToString());
                fields[11].SetValue(orderInfoCollectionVO, (random.NextDouble() * 4000).ToString("n2"));
                fields[12].SetValue(orderInfoCollectionVO, (random.NextDouble() * 4000).ToString("n2"));
                fields[13].SetValue(orderInfoCollectionVO, random.Next(1, 2).ToString());
                fields[14].SetValue(orderInfoCollectionVO, "9876543210");
                fields[15].SetValue(orderInfoCollectionVO, random.Next(10, 100).ToString());
                fields[16].SetValue(orderInfoCollectionVO, (random.NextDouble() * 4000).ToString("n2"));
                fields[17].SetValue(orderInfoCollectionVO, (random.NextDouble() * 400).ToString("n2"));
                OrderInfoList.Add(orderInfoCollectionVO);
                i++;
            }
            // The list is shared with AddOrderDataTest, so both grids show the same order objects.
            mainForm.FillOrderF2(OrderInfoList);
        }
        #endregion
        #region 当日委托
        private void AddOrderDataTest()
        {
            // Shows the orders built by AddOrderPriceDataTest; called before it, the list would be
            // empty.
            mainForm.FillOrderF3(OrderInfoList);
        }
        #endregion
        #region 当日成交
        /// <summary>
        /// Creates one random trade per commodity, taking the commodity ID from the enumeration
        /// pair. Assignments go by field index, so they follow the field order of
        /// TradeInfoCollectionVO.
        /// </summary>
        private void AddTradeDataTest()
        {
            int i = 0;
            foreach (KeyValuePair<string, CommodityCollectionVO> pair in commodityData)
            {
                TradeInfoCollectionVO tradeInfoCollectionVO = new TradeInfoCollectionVO();
                fields = tradeInfoCollectionVO.GetType().GetFields(flags);
                // IDs are drawn from 10000 to 100031 with no uniqueness check, so two trades can
                // share an ID.
                fields[0].SetValue(tradeInfoCollectionVO, random.Next(10000, 100032).ToString());//ReactTradeID
                fields[1].SetValue(tradeInfoCollectionVO, random.Next(10000, 100032).ToString());//CFMMTradeNo
                fields[14].SetValue(tradeInfoCollectionVO, random.Next(10000, 100032).ToString());//cfmmOrderNo
                fields[2].SetValue(tradeInfoCollectionVO, String.Format("2015-11-20 {0}:{1}:{2}", random.Next(10, 18), random.Next(10, 59), random.Next(10, 59)).ToString());
                fields[3].SetValue(tradeInfoCollectionVO, random.Next(1, 3).ToString());//buySell
                fields[4].SetValue(tradeInfoCollectionVO, random.Next(1, 3).ToString());//kPTag
                fields[5].SetValue(tradeInfoCollectionVO, pair.Value.CommodityID);
                fields[6].SetValue(tradeInfoCollectionVO, (random.NextDouble() * 4000).ToString("n2"));//price
                fields[8].SetValue(tradeInfoCollectionVO, (random.NextDouble() * 4000).ToString("n2"));//totalMoney
                fields[7].SetValue(tradeInfoCollectionVO, random.Next(10, 100).ToString());//quantity
                fields[10].SetValue(tradeInfoCollectionVO, (random.NextDouble() * 4000).ToString("n2"));
                fields[11].SetValue(tradeInfoCollectionVO, (random.NextDouble() * 400).ToString("n2"));
                fields[12].SetValue(tradeInfoCollectionVO, (random.NextDouble() * 4000).ToString("n2"));
                fields[14].SetValue(tradeInfoCollectionVO, String.Format("2015-11-20 {0}:{1}:{2}", random.Next(10, 18), random.Next(10, 59), random.Next(10, 59)).ToString());//reactTradeTime
                // Next(1, 6) gives a trade type from 1 to 5.
                fields[13].SetValue(tradeInfoCollectionVO, random.Next(1, 6).ToString());//tradeType成交类型
                fields[15].SetValue(tradeInfoCollectionVO, "9876543210");//clientId客户id
                tradeInfoList.Add(tradeInfoCollectionVO);
                i++;
            }
            mainForm.FillTrade(tradeInfoList);
        }
        #endregion
        #region 商品持仓
        /// <summary>
        /// Derives one holding from each hold detail by copying its commodity, floating P/L,
        /// margin, side and open quantity. The remaining fields are random. The holdings count
        /// therefore equals holdDetailList's length.
        /// </summary>
        private void AddHoldDataTest()
        {
            int i = 0;
            foreach (HoldDetailCollectionVO holdDetailCollectionVo in holdDetailList)
            {
                HoldInfoCollectionVO holdInfoCollectionVO = new HoldInfoCollectionVO();
                fields = holdInfoCollectionVO.GetType().GetFields(flags);
                fields[1].SetValue(holdInfoCollectionVO, holdDetailList[i].CommodityID);//商品代码
                fields[0].SetValue(holdInfoCollectionVO, holdDetailList[i].FloatingPL.ToString());//浮动盈亏
                fields[2].SetValue(holdInfoCollectionVO, holdDetailList[i].Margin.ToString());
                fields[3].SetValue(holdInfoCollectionVO, holdDetailList[i].BuySell.ToString());//买卖类别
                fields[4].SetValue(holdInfoCollectionVO, holdDetailList[i].OpenQuantity.ToString());
                fields[5].SetValue(holdInfoCollectionVO, (random.NextDouble() * 4000).ToString("n2"));
                fields[6].SetValue(holdInfoCollectionVO, (random.NextDouble() * 4000).ToString("n2"));
                // Quantity is 10 to 199.
                fields[7].SetValue(holdInfoCollectionVO, random.Next(10, 200).ToString());
                holdInfoList.Add(holdInfoCollectionVO);
                i++;
            }
            mainForm.FillHold(holdInfoList);
        }
        #endregion
        #region 客户资金
        /// <summary>
        /// Builds a new funds object on each call; the class field firmInfoList is not touched.
        /// Every non-public field first gets a random number string, then selected indices are
        /// overwritten.
        /// </summary>
        private void AddFirmInfoTest()
        {
            FirmInfoQueryResultVO firmInfoVO = new FirmInfoQueryResultVO();
            fields = firmInfoVO.GetType().GetFields(flags);
            foreach (FieldInfo field in fields)
            {
                // Plain ToString gives full double precision, unlike the "n2" strings used
                // elsewhere. Each field is assumed to accept a string.
                field.SetValue(firmInfoVO, (random.NextDouble() * 10000).ToString());
            }
            // Fields 0 and 1 get a fixed client ID and name; this ID matches userID.
            fields[0].SetValue(firmInfoVO, "1234567890");
            fields[1].SetValue(firmInfoVO, "测试客户");
            // Integer division: divisor 1 gives 5, 2 gives 2, and 3, 4 or 5 give 1. The VO needs
            // at least 21 fields, or this index throws.
            fields[20].SetValue(firmInfoVO, (5 / random.Next(1, 6)).ToString());
            mainForm.FillFirmInfo(firmInfoVO);
        }
        #endregion
        #region 商品信息
        private void AddCommodityInfoTest()
        {
            // Passes the same commodity objects that are stored in commodityData.
            mainForm.FillCommodityInfo(commodityInfoList);
        }
        #endregion
        #region 预警
        private void AddAlertInfoTest()
        {
            // Only asks the form to query alerts; this class builds no alert data.
            mainForm.QueryAlertInfo();
        }
        #endregion
    }
}
