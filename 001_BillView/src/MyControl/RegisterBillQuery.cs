/*
 * Shows registered bills on eight sub-tabs, one per bill status, each backed by its own query
 * service. QueryBill picks the service by key and gives it the grid's page index, page size, sort
 * field, order and one shared callback. FillBillCallback passes the result through SendToForm to
 * FillBill, which identifies the sub-tab from the runtime list type because the key is not carried
 * along. ShowBill then builds a table from that key's column info with BillTable.AddBillRow and
 * passes it to ShowPage with the total count stored in BillMemoryData.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using BillProtocol.Zenvovel.VO.BillResultCollectionVO;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;

namespace BillView.MyControl
{
    /// <summary>
    ///  注册仓单查询：每种仓单状态一个子页签（可用、委托、融资、卖出、交收、发行、冻结、抵顶交收）
    /// </summary>
    public class RegisterBillQuery : BillTabQuery
    {
        /// <summary>
        /// One service per status; the switch in QueryBill chooses among them by sub-tab key.
        /// </summary>
        private BillService.Service.RegisterBillQueryService registerBillQueryService = new BillService.Service.RegisterBillQueryService();
        private BillService.Service.TrusteeshipBillQueryService trusteeshipBillQueryService = new BillService.Service.TrusteeshipBillQueryService();
        private BillService.Service.FinancingBillQueryService financingBillQueryService = new BillService.Service.FinancingBillQueryService();
        private BillService.Service.SellBillQueryService sellBillQueryService = new BillService.Service.SellBillQueryService();
        private BillService.Service.DeliveryBillQueryService deliveryBillQueryService = new BillService.Service.DeliveryBillQueryService();
        private BillService.Service.IssueBillQueryService issueBillQueryService = new BillService.Service.IssueBillQueryService();
        private BillService.Service.FrozenBillQueryService frozenBillQueryService = new BillService.Service.FrozenBillQueryService();
        private BillService.Service.GageDeliveryBillQueryService gageDeliveryBillQueryService = new BillService.Service.GageDeliveryBillQueryService();

        /// <summary>
        /// 排序字段默认为仓单号
        /// </summary>
        public RegisterBillQuery(BillForm billForm)
            : base(billForm, "tabRegisterBill", "BII", new string[] { Constant.AVAILABLEKEY, Constant.TRUSTEESHIIPBILLKEY, Constant.FINANCINGKEY, Constant.SELLBILLGKEY, Constant.DELIVERYKEY, Constant.STORAGEBILLKEY, Constant.FROZENKEY, Constant.GAGEDELIVERYKEY })
        {
        }

        /// <summary>
        /// 刷新当前子页签
        /// </summary>
        public void RefreshTabRegisterBill()
        {
            // Refreshes only the selected sub-tab, not all eight.
            QueryCurrent();
        }

        /// <summary>
        /// 用该状态的查询服务查询一页仓单
        /// </summary>
        protected override void QueryBill(string key)
        {
            // Looked up outside the try, so a key missing from dictBillDgv throws
            // KeyNotFoundException to the caller instead of being logged.
            MyDataGridViewPage dgv = dictBillDgv[key];
            // Paging buttons stay disabled until FillBill builds the table.
            dgv.DisableBtn();
            // Every status shares this one callback, so the result's type is all FillBill has to
            // tell them apart.
            WaitCallback queryBillCallBack = FillBillCallback;
            // Paging values are read here, before the asynchronous call, from the grid of the
            // requested key.
            long currentPag = dgv.PageIndex;
            long pagNum = dgv.NumPerPage;
            // Sort order comes from IsAscDesc and applies to whichever sub-tab is queried.
            short isAscDesc = IsAscDesc();
            try
            {
                // A key matching no case starts no query, so nothing later fills the grid.
                switch (key)
                {
                    case Constant.AVAILABLEKEY:
                        // Each condition object carries the same four paging and sort values; only
                        // its type and the service differ per status.
                        registerBillQueryService.QueryRegisterBillByAsync(new BillService.VO.RegisterBillQueryConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                    case Constant.TRUSTEESHIIPBILLKEY:
                        trusteeshipBillQueryService.QueryTrusteeshipBillByAsync(new BillService.VO.TrusteeshipBillConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                    case Constant.FINANCINGKEY:
                        financingBillQueryService.QueryFinancingBillByAsync(new BillService.VO.FinancingBillConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                    case Constant.SELLBILLGKEY:
                        sellBillQueryService.QuerySellBillByAsync(new BillService.VO.SellBillConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                    case Constant.DELIVERYKEY:
                        deliveryBillQueryService.QueryDeliveryBillByAsync(new BillService.VO.DeliveryBillConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                    case Constant.STORAGEBILLKEY:
                        // The STORAGEBILLKEY sub-tab is served by the issue-bill service.
                        issueBillQueryService.QueryIssueBillByAsync(new BillService.VO.IssueBillConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                    case Constant.FROZENKEY:
                        frozenBillQueryService.QueryFrozenBillByAsync(new BillService.VO.FrozenBillConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                    case Constant.GAGEDELIVERYKEY:
                        gageDeliveryBillQueryService.QueryGageDeliveryBillByAsync(new BillService.VO.GageDeliveryBillConditionVO() { CurrentPag = currentPag, PagNum = pagNum, SortFiled = sortField, IsAscDesc = isAscDesc }, queryBillCallBack);
                        break;
                }
            }
            catch (Exception exception)
            {
                // Only exceptions thrown while starting the query reach this handler.
                BillService.BillMemoryData.GetInstance().BillLogger.Error("查询注册仓单出错，错误原因为：" + exception.Message);
            }
        }

        private void FillBillCallback(object o)
        {
            // The service invokes this WaitCallback; the result goes through SendToForm with
            // FillBill as the handler instead of filling the grid here.
            SendToForm(FillBill, o);
        }

        /// <summary>
        /// The list type tells which sub-tab the result belongs to.
        /// </summary>
        public void FillBill(object o)
        {
            // A null result fills nothing, so the grid keeps its previous content.
            if (o == null)
            {
                return;
            }
            try
            {
                // The singleton is fetched once and supplies the total count for whichever status
                // matches.
                BillService.BillMemoryData billMemoryData = BillService.BillMemoryData.GetInstance();
                // Each "is" test matches the exact generic list type, so every service must return
                // a distinct List type for this chain to route results correctly.
                if (o is List<RegisterBillCollectionVO>)
                {
                    // For example, a List<RegisterBillCollectionVO> of 20 entries becomes 20 rows
                    // on the available sub-tab, with RegisterBillTotalCount as the total.
                    ShowBill(Constant.AVAILABLEKEY, (List<RegisterBillCollectionVO>)o, billMemoryData.RegisterBillTotalCount, (dataTable, vo) => BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime));
                }
                else if (o is List<TrusteeshipBillCollectionVO>)
                {
                    ShowBill(Constant.TRUSTEESHIIPBILLKEY, (List<TrusteeshipBillCollectionVO>)o, billMemoryData.TrusteeshipBillTotalCount, (dataTable, vo) => BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime));
                }
                else if (o is List<FinancingBillCollectionVO>)
                {
                    ShowBill(Constant.FINANCINGKEY, (List<FinancingBillCollectionVO>)o, billMemoryData.FinancingBillTotalCount1, (dataTable, vo) => BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime));
                }
                else if (o is List<SellBillCollectionVO>)
                {
                    ShowBill(Constant.SELLBILLGKEY, (List<SellBillCollectionVO>)o, billMemoryData.SellBillTotalCount, (dataTable, vo) => BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime));
                }
                else if (o is List<DeliveryBillCollectionVO>)
                {
                    ShowBill(Constant.DELIVERYKEY, (List<DeliveryBillCollectionVO>)o, billMemoryData.DeliveryBillTotalCount, (dataTable, vo) => BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime));
                }
                else if (o is List<IssueBillCollectionVO>)
                {
                    ShowBill(Constant.STORAGEBILLKEY, (List<IssueBillCollectionVO>)o, billMemoryData.IssueBillTotalCount, (dataTable, vo) => BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime));
                }
                else if (o is List<FrozenBillCollectionVO>)
                {
                    ShowBill(Constant.FROZENKEY, (List<FrozenBillCollectionVO>)o, billMemoryData.FrozenBillTotalCount, (dataTable, vo) => BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime));
                }
                else
                {
                    // Any other type throws here and is logged below; the grid is left as it was.
                    ShowBill(Constant.GAGEDELIVERYKEY, (List<GageDeliveryBillCollectionVO>)o, billMemoryData.GageDeliveryBilltotalCount, (dataTable, vo) => BillTable.AddBillRow(dataTable, vo.BillID, vo.BreedName, vo.WarehouseID, vo.CommodityQty, vo.CommodityUnit, vo.BillType, vo.WarehouseVoucherID, vo.CreateTime, vo.UpdateTime));
                }
            }
            catch (Exception exception)
            {
                // Covers failed casts and errors raised while building rows or calling ShowPage.
                BillService.BillMemoryData.GetInstance().BillLogger.Error("填充注册仓单datagrideview出错，错误原因：" + exception.Message);
            }
        }

        /// <summary>
        /// 每条结果一行填该子页签的表格
        /// </summary>
        private void ShowBill<TBill>(string key, List<TBill> billList, long totalCount, Action<DataTable, TBill> addBillRow)
        {
            // A fresh table per result; its columns come from this key's ini-defined info, which
            // InitBillColumnInfo must have filled, or the dictionary lookup throws.
            DataTable dataTable = BillTable.NewTable(key, dictBillColumnInfo[key]);
            // An empty list still produces an empty table, which is shown with the stored total.
            foreach (TBill vo in billList)
            {
                // addBillRow is the lambda chosen in FillBill, so the generic ShowBill needs no
                // knowledge of the bill type.
                addBillRow(dataTable, vo);
            }
            // Grid, table, "BillID" and the total go to ShowPage together; the grid is found by
            // the same key as the column info.
            ShowPage(dictBillDgv[key], dataTable, "BillID", totalCount);
        }
    }
}
