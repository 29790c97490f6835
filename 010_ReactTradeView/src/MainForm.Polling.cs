/*
 * Starts server queries through service objects, each handed a WaitCallback that receives the
 * result later. Callbacks that update the form pass the result through
 * synchronizationContest.Send, so the handler runs on that context rather than on the calling
 * thread. Callbacks that only fill shared collections store the data directly. Two chains link
 * queries: the commodity result leads to AddFirstSpotPendingOrder, and the firm-funds result leads
 * to AddFirmInfo, which starts the firm-info query whose result reaches FillFirm. Commodity,
 * firm-funds and firm-info services are stored in fields, created on first use and reused. The
 * spot-order and member services are created new on each call.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Threading;
using OwnDrawControl.Zenvovel.Control.MyButton;
using System.Windows.Forms;
using ReactProtocol.Zenvovel.VO;
using ReactService;
using ReactService.Service;
using ReactService.VO;
using UtilCommon;
using SpotPendingOrderCollectionVO = ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.SpotPendingOrderCollectionVO;
using EspecialMemberCollectionVO = ReactProtocol.Zenvovel.VO.ReactResultCollectionVO.EspecialMemberCollectionVO;
using EspecialMemberCollectionHandle = ReactService.Handle.EspecialMemberCollectionHandle;
using AllEspecialMemberCollectionHandle = ReactService.Handle.AllEspecialMemberCollectionHandle;
using SpotPendingOrderCollectionHandle = ReactService.Handle.SpotPendingOrderCollectionHandle;
using ReactTradeView.Library;
using System.Collections.Generic;
using System.Windows.Forms;
using SYSCommon;
using System.Resources;
using ReactProtocol.Zenvovel.VO;

namespace ReactTradeView
{
    #region public partial class MainForm
    public partial class MainForm : Form
    {
        #region //轮询，接受返回值方法-开双向异步查询
        public void AddCommodityInfoSync()
        {
            WaitCallback waitCallback = QueryCommodityCallBack;

            // A freshly constructed condition object, with none of its fields set here, is sent as
            // the query filter.
            var conditionVo = new CommodityInfoQueryConditionVO();
            // The service is kept in a field, so repeated calls reuse one instance instead of
            // creating a new service each time.
            if (commodityInfoQueryService == null)
            {
                commodityInfoQueryService = new CommodityInfoQueryService();
            }
            // This catch only covers exceptions raised while the query is being started. Anything
            // thrown later, inside the callback, is not caught here.
            try
            {
                commodityInfoQueryService.QueryCommodityByAsync(conditionVo, waitCallback);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询商品信息出错，错误原因为：" + ex.Message);
            }
        }

        private void QueryCommodityCallBack(object o)
        {
            // The commodity result is not stored here. It is forwarded to
            // AddFirstSpotPendingOrder, which then runs through the synchronization context.
            SendOrPostCallback d = AddFirstSpotPendingOrder;
            synchronizationContest.Send(d, o);
        }

        #region //轮询，接受返回值方法
        /// <summary>
        /// 报价信息数据-现货询盘列表
        /// </summary>
        private void AddSpotPendingOrder()
        {
            // 创建只向操作系统线程池中某个线程添加一项执行请求的新 WaitCallback。
            WaitCallback executeCallback = QuerySpotPendingOrderCallBack;

            // Unlike the commodity and firm services, this service is not cached, so every poll
            // builds a new instance.
            var spotPendingOrderQueryService = new SpotPendingOrderQueryService();
            try
            {
                spotPendingOrderQueryService.QuerySpotPendingOrderByAsync(executeCallback);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询现货即期信息出错，错误原因为：" + ex.Message);
            }
        }

        /// <summary>
        /// 报价信息数据-现货询盘回调
        /// </summary>
        /// <param name="o"></param>
        private void QuerySpotPendingOrderCallBack(object o)
        {
            // Marshals the spot-order list so that UpdateSpotPendingOrder, and the grid writes
            // inside SetHQValue, run through the synchronization context.
            SendOrPostCallback d = UpdateSpotPendingOrder;
            synchronizationContest.Send(d, o);
        }

        private void UpdateSpotPendingOrder(object o)
        {
            // A null result means there is nothing to store or show, so both the collection and
            // the grid are left unchanged.
            if (o == null)
            {
                return;
            }

            try
            {
                // If the result is not a List of SpotPendingOrderCollectionVO, the cast throws,
                // and the catch below logs the error.
                var spotPendingOrdervo = (List<SpotPendingOrderCollectionVO>)o;
                if (spotPendingOrdervo != null)
                {
                    // The collection is updated before the grid, so the stored data already holds
                    // this batch when SetHQValue runs.
                    SpotPendingOrderCollectionHandle.EspecialMemberCollectionAdd(spotPendingOrdervo);
                }
                SetHQValue(spotPendingOrdervo);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("添加现货即期信息出错，错误原因为：" + ex.Message);
            }
        }

        private void SetHQValue(List<SpotPendingOrderCollectionVO> info)
        {
            try
            {
                //现货挂牌
                if (info != null && info.Count > 0 && dgvHQ.RowCount > 0)
                {
                    for (int i = 0; i < dgvHQ.RowCount; i++)
                    {
                        var traderType = dgvHQ.Rows[i].Cells["TraderType"].Value.ToString();
                        // Only rows whose TraderType text equals the "TraderType2" resource string
                        // are refreshed from this list. Other rows are skipped.
                        if (traderType == Library.ReaderResourceObject.GetResourceString("TraderType2"))
                        {
                            for (int j = 0; j < info.Count; j++)
                            {
                                short buySell = 0;
                                var vo = info[j];
                                var hqBuySell = dgvHQ.Rows[i].Cells["HQBuySell"].Value.ToString();
                                // The row's direction text becomes a numeric code for matching
                                // against vo.BuySell. Text equal to the "HQBuySell1" resource maps
                                // to 1, and any other text maps to 2.
                                if (hqBuySell == Library.ReaderResourceObject.GetResourceString("HQBuySell1"))
                                {
                                    buySell = 1;
                                }
                                else
                                {
                                    buySell = 2;
                                }
                                var guaPaiCellStyle = new DataGridViewCellStyle();
                                // A row matches the first list entry with the same CommodityID and
                                // the same direction code.
                                if (vo.CommodityID == dgvHQ.Rows[i].Cells["CommodityID"].Value.ToString()
                                && vo.BuySell == buySell)
                                {
                                    // The colour compares the price still shown with the incoming
                                    // price. For example, shown 100 and new 102 gives UpColor,
                                    // shown 105 and new 102 gives DownColor, and equal prices give
                                    // EqualsColor.
                                    if (ConvertType.StrToDouble(dgvHQ.Rows[i].Cells["GuaPaiPrice"].Value.ToString()) < vo.ListingPrice)
                                    {
                                        guaPaiCellStyle.ForeColor = SYSCommon.Library.SysColors.UpColor;
                                    }
                                    else if (ConvertType.StrToDouble(dgvHQ.Rows[i].Cells["GuaPaiPrice"].Value.ToString()) > vo.ListingPrice)
                                    {
                                        guaPaiCellStyle.ForeColor = SYSCommon.Library.SysColors.DownColor;
                                    }
                                    else
                                    {
                                        guaPaiCellStyle.ForeColor = SYSCommon.Library.SysColors.EqualsColor;
                                    }
                                    // The style is set before the value is replaced, because the
                                    // comparison above needs the old cell value.
                                    dgvHQ.Rows[i].Cells["GuaPaiPrice"].Style = guaPaiCellStyle;
                                    dgvHQ.Rows[i].Cells["GuaPaiPrice"].Value = vo.ListingPrice;
                                    dgvHQ.Rows[i].Cells["SurplusNum"].Value = vo.ListingQuantity;
                                    dgvHQ.Rows[i].Cells["DaySurplusNum"].Value = vo.CurRemindDelistQuantity;
                                    // Stops after the first matching entry, so later entries with
                                    // the same commodity and direction are ignored for this row.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #endregion

        #region 添加交易者信息

        private void AddEspecialMember()
        {
            // 创建只向操作系统线程池中某个线程添加一项执行请求的新 WaitCallback。
            WaitCallback executeCallback = QueryEspecialMemberCallBack;

            var conditionVo = new EspecialMemberQueryConditionVO();
            // IsGetDefault is 1 here and 0 in AddAllEspecialMember. This flag is the only
            // difference between the two query conditions.
            conditionVo.IsGetDefault = 1;
            var especialMemberQueryService = new EspecialMemberQueryService();
            try
            {
                especialMemberQueryService.QueryEspecialMemberByAsync(conditionVo, executeCallback);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询对方交易员信息出错，错误原因为：" + ex.Message);
            }

        }

        /// <summary>
        /// 对方交易员回调
        /// </summary>
        /// <param name="o"></param>
        private void QueryEspecialMemberCallBack(object o)
        {
            // This callback goes through no synchronization context. It runs on whatever thread
            // the service invokes it on and touches only the handle's collection, not any
            // controls.
            if (o == null)
            {
                return;
            }

            try
            {
                var especialMemberCollectionVoList = (List<EspecialMemberCollectionVO>)o;
                if (especialMemberCollectionVoList != null)
                {
                    EspecialMemberCollectionHandle.EspecialMemberCollectionAdd(especialMemberCollectionVoList);
                }
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("添加对方交易员信息出错，错误原因为：" + ex.Message);
            }
        }
        #endregion


        #region    /////查询全部交易员信息)
        private void AddAllEspecialMember()
        {
            // 创建只向操作系统线程池中某个线程添加一项执行请求的新 WaitCallback。
            WaitCallback executeCallback = QueryAllEspecialMemberCallBack;

            var conditionVo = new EspecialMemberQueryConditionVO();
            conditionVo.IsGetDefault = 0;
            var especialMemberQueryService = new EspecialMemberQueryService();
            try
            {
                especialMemberQueryService.QueryEspecialMemberByAsync(conditionVo, executeCallback);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询所有对方交易员信息出错，错误原因为:" + ex.Message);
            }
        }

        /// <summary>
        /// 对方交易员回调
        /// </summary>
        /// <param name="o"></param>
        private void QueryAllEspecialMemberCallBack(object o)
        {
            if (o == null)
            {
                return;
            }

            try
            {
                var especialMemberCollectionVoList = (List<EspecialMemberCollectionVO>)o;
                // Rows are keyed by EspecialMemberID, so the first entry for each ID wins. For
                // example, entries A(5), B(5), C(7) leave A and C in the table.
                var avList = new Hashtable();
                foreach (var especialMemberCollectionVo in especialMemberCollectionVoList)
                {
                    // 是否包含指定的项
                    if (!avList.ContainsKey(especialMemberCollectionVo.EspecialMemberID))
                    {
                        // 添加对方交易员代码信息到变量中暂存
                        avList.Add(especialMemberCollectionVo.EspecialMemberID, especialMemberCollectionVo);
                    }
                }

                // The whole de-duplicated table is handed over at once after the loop, not one
                // entry at a time.
                AllEspecialMemberCollectionHandle.AllEspecialMemberCollectionAdd(avList);


            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("添加所有交易对手信息出错，错误原因为：" + ex.Message);
            }
        }

        #endregion

        #region 双向异步查询



        /// <summary>
        /// 添加会员资金
        /// </summary>
        private void AddFirmFunds()
        {
            WaitCallback waitCallback = AddFirmFundsCallBack;

            if (firmFundsQueryService == null)
            {
                firmFundsQueryService = new FirmFundsQueryService();
            }

            try
            {
                // The funds result is not read here. AddFirmFundsCallBack only uses it to trigger
                // the follow-up firm-info query.
                firmFundsQueryService.QueryFirmFundsInfoByAsync(waitCallback);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("添加会员资金出错，错误原因：" + ex.Message);
            }
        }

        private void AddFirmFundsCallBack(object o)
        {
            // AddFirmInfo runs through the synchronization context and starts the firm-info query.
            // The funds result is passed as o.
            SendOrPostCallback d = AddFirmInfo;
            synchronizationContest.Send(d, o);
        }
        #endregion



        #region 查询账户信息(会员)
        /// <summary>
        /// Shares the firmInfoQueryService field with AddFirmInfo, so whichever method runs first
        /// creates the instance.
        /// </summary>
        private void QueryFirmInfoLable()
        {
            WaitCallback waitCallback = AddFirmInfoLableCallback;

            if (firmInfoQueryService == null)
            {
                firmInfoQueryService = new FirmInfoQueryService();
            }

            try
            {
                firmInfoQueryService.QueryFirmInfoByAsync(waitCallback);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询账户信息出错，错误原因为：" + ex.Message);
            }
        }

        private void AddFirmInfoLableCallback(object o)
        {
        }

        #region 双向异步查询

        /// <summary>
        /// The parameter o, the firm-funds result forwarded by AddFirmFundsCallBack, is not read in
        /// this method. Only the firm-info query is issued.
        /// </summary>
        private void AddFirmInfo(object o)
        {
            WaitCallback waitCallback = AddFirmInfoCallback;

            if (firmInfoQueryService == null)
            {
                firmInfoQueryService = new FirmInfoQueryService();
            }

            try
            {
                firmInfoQueryService.QueryFirmInfoByAsync(waitCallback);
            }
            catch (Exception ex)
            {
                ReactMemoryData.GetInstance().ReactLogger.Error("查询账户信息出错，错误原因为：" + ex.Message);
            }
        }

        #region 双向异步查询

        /// <summary>
        /// 查询账户信息(会员)处理
        /// </summary>
        /// <param name="o"></param>
        private void AddFirmInfoCallback(object o)
        {
            // FillFirm receives the firm-info result through the synchronization context, which
            // ends the funds-then-info chain.
            SendOrPostCallback d = FillFirm;

            synchronizationContest.Send(d, o);
        }
        #endregion
        #endregion
        #endregion
    }
    #endregion
}
