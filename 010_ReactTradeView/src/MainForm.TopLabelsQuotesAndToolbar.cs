/*
 * Keeps the main trading window's account summary labels, its quote store and its tab pages
 * current, and handles the toolbar buttons. Account figures are read from FirmInfoCollectionHandle
 * and FirmFundsCollectionHandle and laid out differently for firm and member identities, with the
 * sign of each value choosing its up, equal or down colour. Quote queries run asynchronously on
 * service objects created on first use; each reply goes through synchronizationContest.Send before
 * the results are stored and HQRefreshEvent is raised. Confirmed order dialogs reload account
 * data, mark every tab stale through UpdateRefreshFlag and force the current tab to reload.
 * TabSelect and TabSelectMuch otherwise reload a tab only when its flag is set or the shared
 * RefreshTime is old enough.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using UtilCommon;

using SYSCommon;
using SYSCommon.Enum;
using SYSCommon.Library;

using UtilLog;

using OwnDrawControl.Zenvovel.Control.MyMessageBox;


using ReactTradeView.VO;
using ReactTradeView.Library;


using ReactService;
using ReactService.Enum;
using ReactService.Service;
using ReactService.VO;
using ReactService.Handle;

using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;

using UtilSendMessage;
using UtilSendMessage.Enum;
using UtilSendMessage.SendMessage;

using ReactTradeView.DialogForm;

namespace ReactTradeView
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// 成交填充账户信息
        /// </summary>
        /// <param name="o"></param>
        private void FillFirm(object o)
        {
            // Any exception, including an invalid cast of o, is logged and ends the update, so
            // labels already written keep their new text while later ones keep their old text.
            try
            {
                // A null result leaves FirmInfoList and every label unchanged.
                if (o == null)
                {
                    return;
                }

                // The result is stored before the identity check, so it is kept even when the
                // identity matches neither branch below and no label is written.
                this.FirmInfoList = (FirmInfoQueryResultVO)o;

                // IdentityType is a string, turned into an int and then cast to EIdentity; an
                // identity that is neither Firm nor Member skips all label updates.
                EIdentity eIdentity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                if (eIdentity == EIdentity.Firm)
                {
                    // Firm initial funds combine InitBalanceFunds with the form's realMargin and
                    // floatingPT fields, with zero for the two middle arguments; holding funds
                    // combine the day margin with the order and other frozen funds.
                    double initFund = BizController.CalculateInitFund(FirmInfoList.InitBalanceFunds, realMargin, 0, 0, floatingPT);
                    double holdingFund = BizController.CalculateHoldingFund(FirmInfoList.CurDayMargin, FirmInfoList.OrderFrozenFund, FirmInfoList.OtherFrozenFund);
                    this.labCurrentCapitalValue.Text = initFund.ToString("n2");
                    // Positive day profit uses UpColor, exactly zero EqualsColor and negative
                    // DownColor, the same three-way rule used for most labels in this file.
                    if (FirmInfoList.CurDayFL > 0)
                    {
                        this.labCurDayFLValue.ForeColor = SysColors.UpColor;
                    }
                    else if (FirmInfoList.CurDayFL == 0)
                    {
                        this.labCurDayFLValue.ForeColor = SysColors.EqualsColor;
                    }
                    else
                    {
                        this.labCurDayFLValue.ForeColor = SysColors.DownColor;
                    }
                    this.labCurDayFLValue.Text = FirmInfoList.CurDayFL.ToString("n2");
                    // Real funds come from the initial funds computed above, realMargin and the
                    // order-frozen funds, with zero as the last argument.
                    this.labCurRealFundValue.Text = BizController.CalculateRealFund(initFund,realMargin, FirmInfoList.OrderFrozenFund, 0).ToString("n2");
                    this.labCurDayMarginValue.Text = holdingFund.ToString("n2");
                    this.labOrderFrozenMarginValue.Text = FirmInfoList.OrderFrozenMargin.ToString("n2");
                    this.labOrderFrozenFeeValue.Text = FirmInfoList.OrderFrozenFee.ToString("n2");

                    // Fund risk is derived from the initial and holding funds only, with zero
                    // passed for the middle argument.
                    double fundRisk = BizController.CalculateFundRisk(initFund, 0, holdingFund);

                    // For risk, zero and positive values both take UpColor; only a negative value
                    // takes DownColor.
                    if (fundRisk > 0)
                    {
                        this.labFundRiskValue.ForeColor = SysColors.UpColor;
                    }
                    else if (fundRisk == 0)
                    {
                        this.labFundRiskValue.ForeColor = SysColors.UpColor;
                    }
                    else
                    {
                        this.labFundRiskValue.ForeColor = SysColors.DownColor;
                    }

                    // "p2" multiplies by 100 and appends a percent sign, so a risk of 0.1234 shows
                    // as 12.34 percent.
                    this.labFundRiskValue.Text = fundRisk.ToString("p2");
                }
                else if (eIdentity == EIdentity.Member)
                {
                    // The member layout also needs the firm funds list; a null list returns here,
                    // after FirmInfoList has already been replaced. Only the first entry of the
                    // list is read below.
                    firmFundsList = (List<FirmFundsCollectionVO>)FirmFundsCollectionHandle.GetFirmFundsCollection();

                    if (firmFundsList == null)
                    {
                        return;
                    }

                    // Customer is set first so that a null MemberType on the first entry keeps
                    // Customer.
                    ReactService.ReactMemoryData.GetInstance().MemberType = MemberType.Customer;
                    if (firmFundsList[0].MemberType != null)
                    {
                        // The comparison ignores case through ToUpper: "b" or "B" gives Member,
                        // while "C" and any other code give Customer.
                        switch (firmFundsList[0].MemberType.ToUpper())
                        {
                            case "C":
                                ReactService.ReactMemoryData.GetInstance().MemberType = MemberType.Customer;
                                break;
                            case "B":
                                ReactService.ReactMemoryData.GetInstance().MemberType = MemberType.Member;
                                break;
                            default:
                                ReactService.ReactMemoryData.GetInstance().MemberType = MemberType.Customer;
                                break;
                        }
                    }

                    // In the member layout the labels carry different figures than for a firm: the
                    // capital label shows InitCapital, the day profit label shows CurrentCapital
                    // and the real fund label shows PureFL.
                    this.labCurrentCapitalValue.Text = this.FirmInfoList.InitCapital.ToString("n2");

                    // The real fund label's colour follows the sign of CurDayTransferPL, not the
                    // PureFL value written into it.
                    if (this.FirmInfoList.CurDayTransferPL > 0)
                    {
                        this.labCurRealFundValue.ForeColor = SysColors.UpColor;
                    }
                    else if (this.FirmInfoList.CurDayTransferPL == 0)
                    {
                        this.labCurRealFundValue.ForeColor = SysColors.EqualsColor;
                    }
                    else
                    {
                        this.labCurRealFundValue.ForeColor = SysColors.DownColor;
                    }

                    this.labCurDayFLValue.Text = this.FirmInfoList.CurrentCapital.ToString("n2");

                    this.labCurRealFundValue.Text = firmFundsList[0].PureFL.ToString("n2");

                    // The day margin label shows the first entry's RiskMargin here.
                    this.labCurDayMarginValue.Text = firmFundsList[0].RiskMargin.ToString("n2");

                    // The order-frozen margin label shows the combined holding funds for members.
                    this.labOrderFrozenMarginValue.Text = BizController.CalculateHoldingFund(this.FirmInfoList.CurDayMargin, this.FirmInfoList.OrderFrozenFund, this.FirmInfoList.OtherFrozenFund).ToString("n2");

                    // The colour is set on labFundRiskValue, while the member risk text goes into
                    // labOrderFrozenFeeValue; zero and positive both take UpColor.
                    if (this.FirmInfoList.FundRisk > 0)
                    {
                        this.labFundRiskValue.ForeColor = SysColors.UpColor;
                    }
                    else if (this.FirmInfoList.FundRisk == 0)
                    {
                        this.labFundRiskValue.ForeColor = SysColors.UpColor;
                    }
                    else
                    {
                        this.labFundRiskValue.ForeColor = SysColors.DownColor;
                    }

                    // A negative FundRisk is shown as "0.00%"; for example -0.05 displays 0.00%
                    // and 0.25 displays 25.00%.
                    this.labOrderFrozenFeeValue.Text = this.FirmInfoList.FundRisk < 0 ? "0.00%" : this.FirmInfoList.FundRisk.ToString("p2");
                }
            }
            catch (Exception e)
            {
                // Errors are only logged; the caller is not told the labels may be partly updated.
                ReactMemoryData.GetInstance().ReactLogger.Error("填充lable账户信息出错，错误原因为：" + e.Message);
            }
        }

        /// <summary>
        /// Recomputes the account labels from the cached collections with a caller-supplied
        /// floating profit total, instead of using a query result as FillFirm does; member accounts
        /// get a full dynamic-funds and risk calculation here.
        /// </summary>
        private void UpLableFirmInfo(double floatingPriceTotal)
        {            
            // Same identity decoding as FillFirm; any other identity leaves the labels untouched.
            EIdentity vIdentity = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
            if (vIdentity == EIdentity.Firm)
            {
                // With no cached firm info nothing is recalculated and the previous label values
                // stay.
                FirmInfoQueryResultVO vFirmInfoQueryResultVO = (FirmInfoQueryResultVO)FirmInfoCollectionHandle.GetFirmInfoCollection();
                if (vFirmInfoQueryResultVO == null)
                {
                    return;
                }
                // Initial, holding and risk figures use the same BizController derivations as the
                // firm branch of FillFirm.
                double initFund = BizController.CalculateInitFund(vFirmInfoQueryResultVO.InitBalanceFunds, realMargin, 0, 0, floatingPT);
                double holdingFund = BizController.CalculateHoldingFund(vFirmInfoQueryResultVO.CurDayMargin, vFirmInfoQueryResultVO.OrderFrozenFund, vFirmInfoQueryResultVO.OtherFrozenFund);
                double fundRisk = BizController.CalculateFundRisk(initFund, 0, holdingFund);

                this.labCurrentCapitalValue.Text = initFund.ToString("n2");

                // "f2" has no group separators, unlike the "n2" used elsewhere: 12345.6 shows as
                // 12345.60 rather than 12,345.60 in a culture that groups with commas.
                this.labCurDayFLValue.Text = floatingPriceTotal.ToString("f2");
                if (floatingPriceTotal > 0)
                {
                    this.labCurDayFLValue.ForeColor = SysColors.UpColor;
                }
                else if (floatingPriceTotal == 0)
                {
                    this.labCurDayFLValue.ForeColor = SysColors.EqualsColor;
                }
                else
                {
                    this.labCurDayFLValue.ForeColor = SysColors.DownColor;
                }
                // Real funds come from the same inputs as in FillFirm, so both paths give the same
                // value for the same cached data.
                this.labCurRealFundValue.Text = BizController.CalculateRealFund(initFund, realMargin, vFirmInfoQueryResultVO.OrderFrozenFund, 0).ToString("n2");

                this.labCurDayMarginValue.Text = holdingFund.ToString("n2");

                this.labOrderFrozenMarginValue.Text = vFirmInfoQueryResultVO.OrderFrozenMargin.ToString("n2");

                this.labOrderFrozenFeeValue.Text = vFirmInfoQueryResultVO.OrderFrozenFee.ToString("n2");

                this.labFundRiskValue.Text = fundRisk.ToString("p2");

                // Zero and positive risk both use UpColor; only negative risk uses DownColor.
                if (fundRisk > 0)
                {
                    this.labFundRiskValue.ForeColor = SysColors.UpColor;
                }
                else if (fundRisk == 0)
                {
                    this.labFundRiskValue.ForeColor = SysColors.UpColor;
                }
                else
                {
                    this.labFundRiskValue.ForeColor = SysColors.DownColor;
                }
            }
            else if (vIdentity == EIdentity.Member)
            {
                // Members need the cached firm info as well as the funds list; either being absent
                // returns before any label changes.
                FirmInfoQueryResultVO vFirmInfoQueryResultVO = (FirmInfoQueryResultVO)FirmInfoCollectionHandle.GetFirmInfoCollection();
                if (vFirmInfoQueryResultVO == null)
                {
                    return;
                }

                // The funds list is stored in the firmFundsList field; an empty list returns here
                // as well as a null one, and only its first entry feeds memberMinFunds and the
                // deductions below.
                firmFundsList = (List<FirmFundsCollectionVO>)FirmFundsCollectionHandle.GetFirmFundsCollection();
                if (firmFundsList == null || firmFundsList.Count == 0)
                {
                    return;
                }
                // memberMinFunds is taken from the first entry of the list.
                memberMinFunds = firmFundsList[0].MinComputeReserve;

                // Order profit is the floating total minus customerOrderFloatingTatol; for example
                // a floating total of 300 and a customer order total of 100 give 200, shown as
                // 200.00 in UpColor.
                double customerOrderFL = -customerOrderFloatingTatol;
                double floatingFL = floatingPriceTotal;
                double orderPL = customerOrderFL + floatingFL;
                this.labCurRealFundValue.Text = orderPL.ToString("f2");
                if (orderPL > 0)
                {
                    this.labCurRealFundValue.ForeColor = SysColors.UpColor;
                }
                else if (orderPL == 0)
                {
                    this.labCurRealFundValue.ForeColor = SysColors.EqualsColor;
                }
                else
                {
                    this.labCurRealFundValue.ForeColor = SysColors.DownColor;
                }

                // Capital, transfers and the day's transfer profit are read as stored, while the
                // day fee is negated so that adding it in the sum below subtracts it.
                double initFund = vFirmInfoQueryResultVO.InitCapital;
                double inOutFund = vFirmInfoQueryResultVO.InOutFund;
                double curDayFl = vFirmInfoQueryResultVO.CurDayTransferPL;
                double curDayFee = -vFirmInfoQueryResultVO.CurDayFee;

                //当日平仓盈亏
                double customerCurDayCloseFL = firmFundsList[0].CustomerCurDayClosePL;

                // The day margin is subtracted only for usable capital, not for the risk rate.
                double curDayMargin = vFirmInfoQueryResultVO.CurDayMargin;
                // The risk base is the larger of initial capital and memberMinFunds; an initial
                // capital of 50000 with a minimum of 80000 gives a base of 80000.
                double preFunds = initFund >= memberMinFunds ? initFund : memberMinFunds;

                //当日动态资金＝初始资金＋入金-提取资金＋平仓盈亏-当日手续费＋当日浮动盈亏＋权利仓资金+其他资金变化-净盈亏调整差
                double curDayMoveFunds = initFund + inOutFund + curDayFl + curDayFee + customerCurDayCloseFL + orderPL + vFirmInfoQueryResultVO.YesterdayDeliveryMargin +
                    vFirmInfoQueryResultVO.DeliveryFunds + vFirmInfoQueryResultVO.OtherChange - firmFundsList[0].DeductionDotDiff;
                //当日 动态权益 +HR
                this.labCurDayFLValue.Text = curDayMoveFunds.ToString("n2");

                //当日风险度
                double riskRate = (curDayMoveFunds - vFirmInfoQueryResultVO.CurDayDeliveryMargin) / preFunds;
                // Risk is dynamic funds less the day's delivery margin, divided by the base:
                // 100000 of dynamic funds, 20000 of delivery margin and a base of 80000 give 1.0,
                // shown as 100.00 percent. Zero and positive risk both use UpColor.
                if (riskRate > 0)
                {
                    this.labFundRiskValue.ForeColor = SysColors.UpColor;
                }
                else if (riskRate == 0)
                {
                    this.labFundRiskValue.ForeColor = SysColors.UpColor;
                }
                else
                {
                    this.labFundRiskValue.ForeColor = SysColors.DownColor;
                }
                // As in FillFirm, the member risk text goes into labOrderFrozenFeeValue and a
                // negative rate is shown as "0.00%".
                this.labOrderFrozenFeeValue.Text = riskRate < 0 ? "0.00%" : riskRate.ToString("p2");

                //可用资金
                double usableCapital = curDayMoveFunds - curDayMargin - vFirmInfoQueryResultVO.CurDayDeliveryMargin;

                // Usable capital subtracts both margins from dynamic funds, so 100000 less 30000
                // less 20000 gives 50000; the frozen-margin label shows the combined holding funds
                // instead.
                this.labOrderFrozenMarginValue.Text = BizController.CalculateHoldingFund(vFirmInfoQueryResultVO.CurDayMargin, vFirmInfoQueryResultVO.OrderFrozenFund, vFirmInfoQueryResultVO.OtherFrozenFund).ToString("n2");

                // The day margin label carries usable capital in the member layout.
                this.labCurDayMarginValue.Text = usableCapital.ToString("n2");
            }
        }

        #region 会员行情查询相关

        /// <summary>
        /// 刷新会员行情
        /// </summary>
        public void AddHQDataMemberSync()
        {
            // The service is created once and reused; the query runs asynchronously and later
            // calls QueryHQDataMemberCallBack with its result.
            WaitCallback wc = new WaitCallback(this.QueryHQDataMemberCallBack);
            CommDataMemberQueryConditionVO vo = new CommDataMemberQueryConditionVO();
            vo.CommodityID = "";
            if (hqMemberQueryService == null)
            {
                hqMemberQueryService = new CommDataMemberQueryService();
            }
            try
            {
                // Only exceptions thrown while starting the query are caught here; the reply
                // arrives later through the callback.
                hqMemberQueryService.QueryCommDataMemberByAsync(vo, wc);
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询会员行情出错，错误原因为：" + e.Message);
            }            
        }

        /// <summary>
        /// Runs on the service's callback thread; Send blocks it until InitCombox has handled the
        /// member quotes on the context's thread.
        /// </summary>
        private void QueryHQDataMemberCallBack(object o)
        {
            // Member and plain quote queries started from these two Add methods both end in
            // InitCombox.
            SendOrPostCallback send = new SendOrPostCallback(this.InitCombox);
            this.synchronizationContest.Send(send, o);
        }

        private void QueryHQDataMember(object o)
        {

        }

        #endregion

        #region 行情查询相关

        /// <summary>
        /// 刷新行情
        /// </summary>
        public void AddHQDataSync()
        {
            // Same pattern as the member query: one reused service and a callback that hands the
            // reply to InitCombox.
            WaitCallback wc = new WaitCallback(this.QueryHQDataCallBack);
            CommDataQueryConditionVO vo = new CommDataQueryConditionVO();
           if (hqQueryService == null)
            {
                hqQueryService = new CommDataQueryService();
            }
            try
            {
                // Exceptions thrown while starting the query are logged and no callback follows
                // for this request.
                hqQueryService.QueryCommDataByAsync(vo, wc);

            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询行情出错，错误原因为：" + e.Message);
            }
        }

        /// <summary>
        /// Unlike the member callback, this one discards any exception from Send or from InitCombox
        /// without logging.
        /// </summary>
        private void QueryHQDataCallBack(object o)
        {
            try
            {
                SendOrPostCallback send = new SendOrPostCallback(this.InitCombox);
                this.synchronizationContest.Send(send, o);
            }
            catch (Exception)
            {
               
            }
        }
        #endregion 

        #region 行情刷新

        /// <summary>
        /// 刷新行情
        /// </summary>
        private void UpMemberDateHQ()
        {
            // Member quotes are requested again only after the previous reply arrived or the
            // interval has passed, regardless of connection state.
            CommDataMemberQueryConditionVO vo = new CommDataMemberQueryConditionVO();
            vo.CommodityID = "";
            if (hqMemberQueryService == null)
            {
                hqMemberQueryService = new CommDataMemberQueryService();
            }
            // refreshHQ goes false when a query is sent and back to true when a non-empty reply is
            // stored, so normally one query is outstanding. If no usable reply comes, a new one is
            // sent once more than Config.RefreshHQMaxTime seconds have passed, for example after
            // 11 seconds with a limit of 10.
            if (refreshHQ || ((TimeSpan)(DateTime.Now - RefreshHqTime)).TotalSeconds > Config.RefreshHQMaxTime)
            {
                // The timestamp and flag are updated before the call, so a query that throws still
                // waits the full interval before being retried.
                this.RefreshHqTime = DateTime.Now;
                refreshHQ = false;
                WaitCallback wc = new WaitCallback(this.HQMemberQueryCallback);
                try
                {
                    hqMemberQueryService.QueryCommDataMemberByAsync(vo, wc);
                }
                catch (Exception e)
                {
                    ReactMemoryData.GetInstance().ReactLogger.Error("更新会员行情出错，错误原因为：" + e.Message);
                }
            }
        }

        /// <summary>
        /// Sends the reply through synchronizationContest and blocks until HQMemberQueryResult has
        /// finished with it.
        /// </summary>
        private void HQMemberQueryCallback(object o)
        {
            SendOrPostCallback send = new SendOrPostCallback(this.HQMemberQueryResult);
            this.synchronizationContest.Send(send, o);
        }

        /// <summary>
        /// 更新会员行情
        /// </summary>
        /// <param name="o"></param>
        private void HQMemberQueryResult(object o)
        {
            // A null or empty reply leaves refreshHQ false, so the next query waits for the time
            // limit.
            if (o == null)
            {
                return;
            }
            try
            {
                // A direct cast: a reply of another type throws and is logged without touching the
                // store.
                List<CommDataMemberCollectionVO> vCommDataMemberCollectionVO = (List<CommDataMemberCollectionVO>)o;
                if (vCommDataMemberCollectionVO == null || vCommDataMemberCollectionVO.Count == 0)
                {
                    return;
                }
                // The flag is set before the dictionary is built, so even a reply that fails below
                // lets the next call query at once.
                refreshHQ = true;
                Dictionary<string, CommDataMemberCollectionVO> vCommMemberDict = new Dictionary<string, CommDataMemberCollectionVO>();
                for (int i = 0; i < vCommDataMemberCollectionVO.Count; i++)
                {
                    CommDataMemberCollectionVO vCommData = vCommDataMemberCollectionVO[i];
                    // Dictionary.Add throws on a repeated CommodityID; the whole reply is then
                    // dropped by the catch and nothing is stored.
                    vCommMemberDict.Add(vCommData.CommodityID, vCommData);
                }

                // The store is updated before HQRefreshEvent is raised so that its handlers see
                // the new member quotes.
                MemberCommDataColletionHandle.CommDataMemberCollectionAdd(vCommMemberDict);
                HQRefreshEvent(null);
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("更新会员行情出错，错误原因为：" + e.Message);
            }
        }

        /// <summary>
        /// 更新行情
        /// </summary>
        private void UpDateHQ()
        {
            // Plain quotes are requested only while the connection status is Success; otherwise
            // the call does nothing.
            if (ReactMemoryData.GetInstance().ConnectStatus == EConnectStatus.Success)
            {
                CommDataQueryConditionVO vo = new CommDataQueryConditionVO();
                if (hqQueryService == null)
                {
                    hqQueryService = new CommDataQueryService();
                }
                // Same throttle as the member query, sharing refreshHQ and RefreshHqTime with it.
                if (refreshHQ || ((TimeSpan)(DateTime.Now - RefreshHqTime)).TotalSeconds > Config.RefreshHQMaxTime)
                {
                    // Set before the call, so a failing request does not cause an immediate retry.
                    this.RefreshHqTime = DateTime.Now;
                    refreshHQ = false;
                    WaitCallback wc = new WaitCallback(this.HQQueryCallback);
                    try
                    {
                        hqQueryService.QueryCommDataByAsync(vo, wc);
                    }
                    catch (Exception e)
                    {
                        ReactMemoryData.GetInstance().ReactLogger.Error("更新行情出错，错误原因为：" + e.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Passes the reply through synchronizationContest and waits for HQQueryResult to finish
        /// with it.
        /// </summary>
        private void HQQueryCallback(object o)
        {
            SendOrPostCallback send = new SendOrPostCallback(this.HQQueryResult);
            this.synchronizationContest.Send(send, o);
        }

        /// <summary>
        /// 更新行情
        /// </summary>
        /// <param name="o"></param>
        private void HQQueryResult(object o)
        {
            if (o == null)
            {
                return;
            }
            try
            {
                // The reply is cast with as, so a reply of another type becomes null and returns
                // quietly rather than throwing.
                List<CommDataCollectionVO> vCommDataCollectionVO = o as List<CommDataCollectionVO>;
                if (vCommDataCollectionVO == null || vCommDataCollectionVO.Count == 0)
                {
                    return;
                }
                // Setting refreshHQ here allows UpDateHQ to send the next query on its next call.
                refreshHQ = true;
                Dictionary<string, CommDataCollectionVO> vCommDataDict = new Dictionary<string, CommDataCollectionVO>();
                for (int i = 0; i < vCommDataCollectionVO.Count; i++)
                {
                    CommDataCollectionVO vCommData = vCommDataCollectionVO[i];
                    // A repeated CommodityID makes Add throw; the reply is then logged and
                    // discarded as a whole.
                    vCommDataDict.Add(vCommData.CommodityID, vCommData);
                }

                // Quotes are stored before HQRefreshEvent so its handlers read the new values.
                CommDataCollectionHandle.CommDataCollectionAdd(vCommDataDict);
                HQRefreshEvent(null);
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("更新行情出错，错误原因为：" + e.Message);
            }
        }

        #endregion

        /// <summary>
        /// 判断会员代码 交易代码 机构代码状态
        /// </summary>
        /// <returns></returns>
        private bool identitystatus()
        {
            // Returns whether the current identity may trade; a denial shows
            // IdentityStatusToEnableMenu's message in a modal box, and any exception returns false
            // with no message.
            try
            {
                // The checker is created on first use and reused on later calls.
                if (identityStatus == null)
                {
                    identityStatus = new IdentityStatus();
                }
                string msg = "";
                //权限状态为没有权限
                if (!identityStatus.IdentityStatusToEnableMenu(out msg))
                {
                    // The box is owned by this form and shown modally, so the caller waits until
                    // it is closed before getting false.
                    MyMessageBox mbox = new MyMessageBox(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand, this.Icon);
                    mbox.Owner = (Form)this;
                    mbox.ShowDialog();
                    return false;

                }
                return true;
            }
            catch (Exception) { return false; }
        }

        #region 刷新标记

        /// <summary>
        /// 更新FirmFunds
        /// </summary>
        private void UpdateRefreshFlag()
        {
            // Marks the tab pages F2 to F7 as stale so each reloads on its next selection, and
            // clears refreshFlag so the timer applies the marking once per request.
            refreshFlagF2 = true;
            refreshFlagF3 = true;
            refreshFlagF4 = true;
            refreshFlagF5 = true;
            refreshFlagF6 = true;
            refreshFlagF7 = true;            
            refreshFlag = false;
        }

        #endregion

        #region tool栏相关事件

        /// <summary>
        /// 开新仓点击事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCreateWarehouse_Click(object sender, EventArgs e)
        {
            // A failed identity check returns before the button is highlighted or any dialog
            // opens.
            if (!identitystatus())
            {
                return;
            }
            // The button stays highlighted while the modal dialog is open and is restored
            // afterwards.
            btnOpenWarehouse.BackColor = SysColors.QutoTopButtonMoveBackColor;

            // ShowDialog blocks until the order dialog closes.
            OpenOrder vOpenOrder = new OpenOrder(this);
            vOpenOrder.ShowDialog();
            // Only when the dialog reports IsButtonOKOrCancel is account data reloaded: member
            // funds first, then the label info, then all tabs marked stale, holdings queried, and
            // TabSelectMuch run with its default interval. Because the flags are set, the current
            // tab reloads regardless of time.
            if (vOpenOrder.IsButtonOKOrCancel)
            {
                if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Member)
                {
                    QueryFirmFunds();
                }
                QueryFirmInfoLable();
                UpdateRefreshFlag();
                this.QueryMuchHold();
                TabSelectMuch(null);
            }
            // Restored whether or not the dialog was confirmed.
            btnOpenWarehouse.BackColor = SysColors.BackColor;
        }

        /// <summary>
        /// 平仓点击事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCloseWarehouse_Click(object sender, EventArgs e)
        {
            if (!identitystatus())
            {
                return;
            }
            btnCloseWarehouse.BackColor = SysColors.QutoTopButtonMoveBackColor;
            // Close limits are built for every known commodity; with no commodities the method
            // returns before the dialog is created.
            Dictionary<string, CommodityCollectionVO> commodityDictionary = (Dictionary<string, CommodityCollectionVO>)CommodityCollectionHandle.GetCommodityCollection();

            if (commodityDictionary == null || commodityDictionary.Count == 0)
            {
                return;
            }
            
            // The close dialog is opened as a market close.
            CloseOrder vCloseOrder = new CloseOrder(this);
            vCloseOrder.CloseTradeType = ETradeType.Market;
            
            foreach (KeyValuePair<string, CommodityCollectionVO> kp in commodityDictionary)
            {
                CloseCommodityInfoVO vCloseCommodityInfo = new CloseCommodityInfoVO();
                vCloseCommodityInfo.CommodityID = kp.Key;

                // With no holdings every commodity is skipped, so the dialog opens with an empty
                // list.
                if (holdInfoVOList == null || holdInfoVOList.Count == 0)
                {
                    continue;
                }
                foreach (HoldInfoCollectionVO holdInfo in holdInfoVOList)
                {
                    // CommodityID comparison is exact and case-sensitive through Equals.
                    if (holdInfo.CommodityID.Equals(vCloseCommodityInfo.CommodityID))
                    {
                        // A holding with BuySell 1 sets the sell-side close limit and BuySell 2
                        // the buy-side limit; other values are ignored, and a later holding on the
                        // same side overwrites an earlier one.
                        if (holdInfo.BuySell == 1)
                        {
                            vCloseCommodityInfo.CloseMaxSellQty = holdInfo.Quantity;
                        }
                        else if (holdInfo.BuySell == 2)
                        {
                            vCloseCommodityInfo.CloseMaxBuyQty = holdInfo.Quantity;
                        }
                    }
                }

                // Keys come from the commodity dictionary and so are unique; a commodity with no
                // matching holding is still added with its limits left at their defaults.
                vCloseOrder.CloseCommodityInfoList.Add(kp.Key, vCloseCommodityInfo);
            }

            vCloseOrder.ShowDialog();
            // Same reload sequence as for opening an order, run only when the close dialog is
            // confirmed.
            if (vCloseOrder.IsCloseButtonOKOrCancel)
            {
                if (ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType) == (int)EIdentity.Member)
                {
                    QueryFirmFunds();
                }
                QueryFirmInfoLable();
                UpdateRefreshFlag();
                this.QueryMuchHold();
                TabSelectMuch(null);
            }
            btnCloseWarehouse.BackColor = SysColors.BackColor;
        }

        private void tsbAlert_Click(object sender, EventArgs e)
        {
            // The alert tab is chosen before the dialog opens; a change of SelectedIndex raises
            // SelectedIndexChanged and so runs TabSelect.
            EIdentity identityType = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

            if (identityType == EIdentity.Firm)
            {
                this.tabControlEx1.SelectedIndex = (int)EMainControlName.FirmAlert;
            }
            else if (identityType == EIdentity.Member)
            {
                this.tabControlEx1.SelectedIndex = (int)EMainControlName.MemberAlert;
            }
            btnAlert.BackColor = SysColors.QutoTopButtonMoveBackColor;
            AlertSet vAlertSet = new AlertSet(this);
            vAlertSet.ShowDialog();
            // Alerts are reloaded after the dialog closes, whatever the user did in it.
            QueryAlertInfo();

            btnAlert.BackColor = SysColors.BackColor;
        }

        /// <summary>
        /// 用户设置响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbConfig_Click(object sender, EventArgs e)
        {
            // Highlights the button while the modal settings dialog is open.
            btnConfig.BackColor = SysColors.QutoTopButtonMoveBackColor;

            UserSet vUserSet = new UserSet(this);
            vUserSet.ShowDialog();

            btnConfig.BackColor = SysColors.BackColor;
        }

        private void btnHQAnalyze_Click(object sender, EventArgs e)
        {
            // Asks MarketAnalyzeForm to open by sending a message whose content is the string
            // "true".
            MessageInfoVO vMessageInfoVO = new MessageInfoVO();
            vMessageInfoVO.SendFormName = EFormName.MainForm;
            vMessageInfoVO.FormName = EFormName.MarketAnalyzeForm;
            vMessageInfoVO.MessageType = (int)EMessageType.OpenMarketAnalyzeForm;
            vMessageInfoVO.MessageFormat = EMessageFormat.String;
            vMessageInfoVO.MessageContent = "true";
            UtilSendMessage.SendMessage.UtilSendMessage.SendMessage(vMessageInfoVO);
            
        }
        #endregion

        public void LockSet(bool type)
        {

        }
        #region 页面相关

        /// <summary>
        /// 窗口跳转响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The configured interval is passed as an object; TabSelect converts it through
            // ToString and StrToDouble.
            TabSelect( Config.TabpageRefreshTime);// 点击tab时代理取自配置文件
        }

        /// <summary>
        /// 根据选项卡刷新页面
        /// </summary>
        /// <param name="o"></param>
        private void TabSelectMuch(object o)
        {
            // Reloads the selected tab if its flag is set or the shared RefreshTime is at least
            // speTime seconds old; with speTime 5, a refresh 3 seconds ago and the flag clear,
            // nothing reloads, while after 6 seconds it reloads. Only the account tab clears its
            // flag here.
            try
            {
                double speTime = 5.0;
                // Without an argument the interval stays at 5 seconds.
                if (o != null)
                {
                    speTime = ConvertType.StrToDouble(o.ToString());
                }
                // Nothing reloads while disconnected, and the flags stay set for a later call.
                if (ReactMemoryData.GetInstance().ConnectStatus != EConnectStatus.Success)
                {
                    return;
                }
                EIdentity identityType = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);

                switch (tabControlEx1.SelectedIndex)
                {
                    case (int)EMainControlName.MuchOpenRec:
                        // RefreshTime is shared by all tabs, so reloading one tab also delays
                        // time-based reloads of the others.
                        if (refreshFlagF2 || (DateTime.Now - RefreshTime).TotalSeconds >= speTime)
                        {
                            this.QueryMuchHoldDetailF2();
                            // Firms reload orders; members reload the customer and member-funds
                            // grids instead. Any other identity reloads only hold details and
                            // leaves RefreshTime as it was.
                            if (identityType == EIdentity.Firm)
                            {
                                this.QueryMuchOrderF2();
                                RefreshTime = DateTime.Now;
                            }
                            else if (identityType == EIdentity.Member)
                            {
                                this.UpdateCustomerDataGrid();
                                this.UpdateMemberFundsDataGrid();
                                RefreshTime = DateTime.Now;
                            }
                        }
                        break;
                    case (int)EMainControlName.MuchDealRec:
                        if (refreshFlagF3 || (DateTime.Now - RefreshTime).TotalSeconds >= speTime)
                        {
                            this.QueryMuchOrderF3();
                            RefreshTime = DateTime.Now;
                        }
                        break;
                    case (int)EMainControlName.MuchDealDetail:
                        if (refreshFlagF4 || (DateTime.Now - RefreshTime).TotalSeconds >= speTime)
                        {
                            this.QueryMuchTrade();
                            RefreshTime = DateTime.Now;
                        }
                        break;
                    case (int)EMainControlName.MuchHold:
                        if (refreshFlagF5 || (DateTime.Now - RefreshTime).TotalSeconds >= speTime)
                        {
                            QueryMuchHoldDetailF5();
                            RefreshTime = DateTime.Now;
                        }
                        break;
                    case (int)EMainControlName.MuchHoldAverage:
                        if (refreshFlagF6 || (DateTime.Now - RefreshTime).TotalSeconds >= speTime)
                        {
                            this.QueryMuchHold();
                            RefreshTime = DateTime.Now;
                        }
                        break;
                    case (int)EMainControlName.MuchAccount:
                        if (refreshFlagF7 || (DateTime.Now - RefreshTime).TotalSeconds >= speTime)
                        {
                            // Member accounts reload their firm funds before the account info.
                            if (identityType == EIdentity.Member)
                            {
                                this.QueryFirmFunds();
                            }
                            this.QueryFirmInfo();
                            RefreshTime = DateTime.Now;
                            // This tab clears its flag after reloading, so a later call reloads it
                            // only on time.
                            refreshFlagF7 = false;
                        }
                        break;
                    case (int)EMainControlName.CommodityInfo:
                        // Commodity info reloads on every call, with no flag or time check.
                        this.QueryCommodityInfo();
                        break;
                    case (int)EMainControlName.MemberAlert:
                        // The MemberAlert tab shows delivery applications for firms and alerts for
                        // members.
                        if (identityType == EIdentity.Firm)
                        {
                            this.QueryDeliveryApplyF9();
                        }
                        else if (identityType == EIdentity.Member)
                        {
                            this.QueryAlertInfo();
                        }
                        break;
                    case (int)EMainControlName.FirmAlert:
                        this.QueryAlertInfo();
                        break;
                    default:
                        break;

                }
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询Tab页数据出错，错误原因为：" + e.Message);
            }
        }


        /// <summary>
        /// 根据选项卡刷新页面
        /// </summary>
        /// <param name="o"></param>
        private void TabSelect(object o)
        {
            // Same interval and connection rules as TabSelectMuch, over the other set of tabs, but
            // here every timed tab clears its flag after reloading.
            try
            {
                double speTime = 5.0;

                if (o != null)
                {
                    speTime = ConvertType.StrToDouble(o.ToString());
                }
                if (ReactMemoryData.GetInstance().ConnectStatus != EConnectStatus.Success)
                {
                    return;
                }
                EIdentity identityType = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                switch (tabControlEx1.SelectedIndex)
                {
                    case (int)EMainControlName.OpenRec:
                        if (refreshFlagF2 || (DateTime.Now - RefreshTime).TotalSeconds >= speTime)
                        {
                            // Hold details always reload; the identity then decides between orders
                            // and the member grids.
                            this.QueryHoldDetailF2();
                            if (identityType == EIdentity.Firm)
                            {
                                this.QueryOrderF2();
                                RefreshTime = DateTime.Now;
                            }
                            else if (identityType == EIdentity.Member)
                            {
                                this.UpdateCustomerDataGrid();
                                this.UpdateMemberFundsDataGrid();
                                RefreshTime = DateTime.Now;
                            }
                            // The flag is cleared even for an identity that took neither branch,
                            // in which case RefreshTime is not updated.
                            refreshFlagF2 = false;
                        }
                        break;
                    case (int)EMainControlName.DealRec:
                        if (refreshFlagF3 || (DateTime.Now - RefreshTime).TotalSeconds >= speTime)
                        {
                            this.QueryOrderF3();
                            RefreshTime = DateTime.Now;
                            refreshFlagF3 = false;
                        }
                        break;
                    case (int)EMainControlName.DealDetail:
                        if (refreshFlagF4 || (DateTime.Now - RefreshTime).TotalSeconds >= speTime)
                        {
                            this.QueryTrade();
                            RefreshTime = DateTime.Now;
                            refreshFlagF4 = false;
                        }
                        break;
                    case (int)EMainControlName.HoldRec:
                        if (refreshFlagF5 || (DateTime.Now - RefreshTime).TotalSeconds >= speTime)
                        {
                            this.QueryHoldDetailF5();
                            RefreshTime = DateTime.Now;
                            refreshFlagF5 = false;
                        }
                        break;
                    case (int)EMainControlName.HoldAverage:
                        if (refreshFlagF6 || (DateTime.Now - RefreshTime).TotalSeconds >= speTime)
                        {
                            this.QueryHold();
                            RefreshTime = DateTime.Now;
                            refreshFlagF6 = false;
                        }
                        break;
                    case (int)EMainControlName.CustomerAccount:
                        // The customer account tab reloads on every selection, without checking
                        // its flag or the interval.
                        if (identityType == ReactService.Enum.EIdentity.Member)
                        {
                            this.QueryFirmFunds();
                        }
                        this.QueryFirmInfo();
                        RefreshTime = DateTime.Now;
                        refreshFlagF7 = false;
                        break;
                    case (int)EMainControlName.CommodityInfo:
                        // Commodity info reloads on every call.
                        this.QueryCommodityInfo();
                        break;
                    case (int)EMainControlName.MemberAlert:
                        if (identityType == EIdentity.Firm)
                        {
                            this.QueryDeliveryApplyF9();
                        }
                        else if (identityType == EIdentity.Member)
                        {
                            this.QueryAlertInfo();
                        }
                        break;
                    case (int)EMainControlName.FirmAlert:
                        this.QueryAlertInfo();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询Tab页数据出错，错误原因为：" + e.Message);
            }
        }
        #endregion
        #region 定时器相关

        /// <summary>
        /// Layout is resumed before the trade controls are repositioned for the panel's new size.
        /// </summary>
        private void pnlReactCard_Resize(object sender, EventArgs e)
        {
            pnlReactCard.ResumeLayout();
            MoveTradeCtrlPositions(pnlReactCard);
        }

        /// <summary>
        /// Periodic work: member data refresh on its own interval, advancing the stored server time
        /// and applying a pending refresh request; any exception is logged and the tick ends.
        /// </summary>
        private void timeLock_Tick(object sender, EventArgs e)
        {
            try
            {
                EIdentity identityType = (EIdentity)ConvertType.StrToInt(CommonMemoryData.GetInstance().GetCurUserInfo().IdentityType);
                // Only members refresh here, once at least Config.MemberRefreshtime seconds have
                // passed since timerMemberRefresh.
                if ((DateTime.Now - timerMemberRefresh).TotalSeconds >= Config.MemberRefreshtime && identityType == EIdentity.Member)
                {
                    this.UpdateMember();
                    timerMemberRefresh = DateTime.Now;
                }
                // The server time is advanced by one second per tick, so it tracks the server
                // clock only as closely as the tick interval matches one second.
                TimeSpan t = new TimeSpan(0, 0, 1);
                ReactMemoryData.GetInstance().ReactServerTime += t;

                // A set refreshFlag marks all tabs stale on this tick and is cleared by
                // UpdateRefreshFlag.
                if (refreshFlag)
                {
                    UpdateRefreshFlag();
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("timeLock出错，错误原因为：" + ex.Message);
            }
        }

        private void UpdateMember()
        {
            // Tab index 0 and index 5 run the same four steps: query customer holdings and funds,
            // then update the customer and member-funds grids. Other tabs are not refreshed here.
            if (this.tabControlEx1.SelectedIndex == 0)
            {
                this.QueryCustomerHoldF2();
                this.QueryCustomerFundsF2();
                this.UpdateCustomerDataGrid();
                this.UpdateMemberFundsDataGrid();
            }
            else if (this.tabControlEx1.SelectedIndex == 5)
            {
                this.QueryCustomerHoldF2();
                this.QueryCustomerFundsF2();
                this.UpdateCustomerDataGrid();
                this.UpdateMemberFundsDataGrid();
            }
        }
        #endregion

        /// <summary>
        /// Each tick of this timer requests quote data through AddHQData.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            AddHQData();
        }
    }
}
