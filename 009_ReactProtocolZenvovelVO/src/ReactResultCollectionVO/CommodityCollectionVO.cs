/*
 * Describes one tradable commodity's settings as raw strings, together with a nested YanQiListVO.
 * The settings cover margins, fees, spreads, holding limits, order permission flags and delivery
 * charges. Every public property is read-only. String properties return the text as stored,
 * numeric ones parse it with ConvertType on each read, and the permission flags go through
 * Convert.ToInt32 and Convert.ToBoolean. ToString writes tag pairs in a fixed order, then appends
 * each YanQiList entry's own ToString, or a marker text when the nested list or its holder is
 * null.
 */
using System;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultCollectionVO
{
    /// <summary>
    /// Commodity settings record. The getters below turn the coded string fields into typed values
    /// and keep no state of their own.
    /// </summary>
    public class CommodityCollectionVO
    {
        private string MA_I;//市场Id
        private string COI;//品种编号
        private string DD;//交割日
        private string CON;//品种名称
        private string CS;//品种状态
        private string CTS;//合约交易单位(每手合约的交易量)
        private string MPM;//价格最小变动量
        private string BMA;//买方保证金
        private string SMA;//卖方保证金
        private string SDF;//卖方增收交收款
        private string BDF;//买方增收交收款
        private string MAA;//保证金收取方式
        /// <summary>
        /// Nested object rather than text. It is the only non-string field, is exposed through
        /// YanQiList, and is the only part of ToString that can add line breaks.
        /// </summary>
        private ReactProtocol.Zenvovel.VO.ReactResultListVO.YanQiListVO YARS;
        private string MAV;//保证金系数
        private string DFA;//增收交收款计算方式
        private string DFV;//增收交收款
        private string PRC;//昨结算价格
        private string FEA;//交易手续费算法(0或者null  无手续费 1、按手数  2、金额*系数  3、双向中择优  4、双向累计）
        private string SFEA;//交收手续费算法
        private string TMSET;//买交收手续费
        private string STMSET;//卖交收手续费
        private string BRDID;//品种分类Id
        private string FEEV;//手续费系数
        private string FEET;//手续费收取方式(1、合约固定收取   2、按照交收合约计算)
        private string PMINH;//单笔最小持仓量
        private string PMH;//单笔最大持仓量
        private string MH;//最大持仓量
        private string MED;//最大有效天数 
        private string WDTP;//撤限价止盈订单权限(1 允许 0 禁止)
        private string WDSLP;//撤销止损标志
        private string WDSPP;//撤销指定标志
        private string BOP;//买开仓标志
        private string BLP;//买平仓标志
        private string BXOP;//建限价下单买入标志
        private string BSL;//买止损标志
        private string BSP;//买指定标志
        private string SOP;//卖开仓进入标志
        private string SLP;//卖平仓标志
        private string SXOP;//建限价下单卖出标志
        private string SSL;//卖止损标志
        private string SSP;//卖指定标志
        private string BPDD;//买点差
        private string SPDD;//卖点差
        private string XOBDD;//建限价下单买出点差
        private string XOSDD;//建限价下单卖出点差
        private string UODDMIN;//用户下单最小点差
        private string UODDMAX;//用户下单最大点差
        private string UODDDF;//用户下单默认差价
        private string ORDERNUM;//品种排序号
        private string BJH;//自动反市率
        private string CONU;//合约单位  (XX/元/手)
        private string STOPLP;//止损 点差 订单默认差价
        private string STOPPP;//止盈 点差 订单默认差价
        private string BSG;//宽限期买方交收手续费
        private string SSG;//宽限期卖方交收手续费
        private string BDSP;//交收预备期买方交收手续费 
        private string SDSP;//交收预备期卖方交收手续费
        private string QS;//质量标准
        private string ALPT;//可走数买方寄存
        private string DLPT;//可走数卖方寄存
        private string AMPT;//可走数买方交割
        private string DMPT;//可走数卖方交割

        /// <summary>
        /// Builds tag pairs in this Append order, which is not the declaration order: DFA and DFV
        /// come after STOPPP, and AMPT and ALPT close the run. It then appends the nested list.
        /// Unassigned fields render as empty pairs such as &lt;BMA&gt;&lt;/BMA&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder obStr = new StringBuilder();
            obStr.Append("<MA_I>" + MA_I + "</MA_I>");
            obStr.Append("<COI>" + COI + "</COI>");
            obStr.Append("<DD>" + DD + "</DD>");
            obStr.Append("<CON>" + CON + "</CON>");
            obStr.Append("<CS>" + CS + "</CS>");
            obStr.Append("<CTS>" + CTS + "</CTS>");
            obStr.Append("<MPM>" + MPM + "</MPM>");
            obStr.Append("<BMA>" + BMA + "</BMA>");
            obStr.Append("<SMA>" + SMA + "</SMA>");
            obStr.Append("<SDF>" + SDF + "</SDF>");
            obStr.Append("<BDF>" + BDF + "</BDF>");
            obStr.Append("<MAA>" + MAA + "</MAA>");
            obStr.Append("<MAV>" + MAV + "</MAV>");
            obStr.Append("<PRC>" + PRC + "</PRC>");
            obStr.Append("<FEA>" + FEA + "</FEA>");
            obStr.Append("<SFEA>" + SFEA + "</SFEA>");
            obStr.Append("<TMSET>" + TMSET + "</TMSET>");
            obStr.Append("<STMSET>" + STMSET + "</STMSET>");
            obStr.Append("<BRDID>" + BRDID + "</BRDID>");
            obStr.Append("<FEEV>" + FEEV + "</FEEV>");
            obStr.Append("<FEET>" + FEET + "</FEET>");
            obStr.Append("<PMINH>" + PMINH + "</PMINH>");
            obStr.Append("<PMH>" + PMH + "</PMH>");
            obStr.Append("<MH>" + MH + "</MH>");
            obStr.Append("<MED>" + MED + "</MED>");
            obStr.Append("<WDTP>" + WDTP + "</WDTP>");
            obStr.Append("<WDSLP>" + WDSLP + "</WDSLP>");
            obStr.Append("<WDSPP>" + WDSPP + "</WDSPP>");
            obStr.Append("<BOP>" + BOP + "</BOP>");
            obStr.Append("<BLP>" + BLP + "</BLP>");
            obStr.Append("<BXOP>" + BXOP + "</BXOP>");
            obStr.Append("<BSL>" + BSL + "</BSL>");
            obStr.Append("<BSP>" + BSP + "</BSP>");
            obStr.Append("<SOP>" + SOP + "</SOP>");
            obStr.Append("<SLP>" + SLP + "</SLP>");
            obStr.Append("<SXOP>" + SXOP + "</SXOP>");
            obStr.Append("<SSL>" + SSL + "</SSL>");
            obStr.Append("<SSP>" + SSP + "</SSP>");
            obStr.Append("<BPDD>" + BPDD + "</BPDD>");
            obStr.Append("<SPDD>" + SPDD + "</SPDD>");
            obStr.Append("<XOBDD>" + XOBDD + "</XOBDD>");
            obStr.Append("<XOSDD>" + XOSDD + "</XOSDD>");
            obStr.Append("<UODDMIN>" + UODDMIN + "</UODDMIN>");
            obStr.Append("<UODDMAX>" + UODDMAX + "</UODDMAX>");
            obStr.Append("<UODDDF>" + UODDDF + "</UODDDF>");
            obStr.Append("<ORDERNUM>" + ORDERNUM + "</ORDERNUM>");
            obStr.Append("<BJH>" + BJH + "</BJH>");
            obStr.Append("<CONU>" + CONU + "</CONU>");
            obStr.Append("<STOPLP>" + STOPLP + "</STOPLP>");
            obStr.Append("<STOPPP>" + STOPPP + "</STOPPP>");
            obStr.Append("<DFA>" + DFA + "</DFA>");
            obStr.Append("<DFV>" + DFV + "</DFV>");
            obStr.Append("<AMPT>" + AMPT + "</AMPT>");
            obStr.Append("<ALPT>" + ALPT + "</ALPT>");
            // There are three outcomes. A missing YARS adds the text "YARS为null", and a present
            // YARS with a null list adds "YARS.YanQiList为null". Otherwise every entry is written.
            // An empty list adds nothing, so the output then ends at the ALPT tag.
            if (YARS != null)
            {
                if (YARS.YanQiList != null)
                {
                    for (int i = 0; i < YARS.YanQiList.Count; i++)
                    {
                        // Each entry's ToString is followed by a CR LF pair. With two entries, the
                        // output ends with the ALPT tag, then entry 0, "\r\n", entry 1 and "\r\n".
                        // The tag run itself carries no line breaks.
                        obStr.Append((YARS.YanQiList[i].ToString()) + "\r\n");
                    }
                }
                else
                {
                    obStr.Append("YARS.YanQiList为null");
                }
            }
            else
            {
                obStr.Append("YARS为null");
            }

            return obStr.ToString();
        }
        /// <summary>市场编号</summary>
        public string MarketID
        {
            // Identifier and name properties return the stored text untouched, so a null field
            // gives a null property.
            get { return MA_I; }
        }
        /// <summary>品种ID</summary>
        public string CommodityID
        {
            get { return COI; }
        }
        /// <summary>品种名称</summary>
        public string CommodityName
        {
            get { return CON; }
        }
        /// <summary>交割日期</summary>
        public string DeliveryDate
        {
            get { return DD; }
        }
        /// <summary>品种最大有效天数（系统能支持的最大天数，用户可以指定的有效天数不超过此数值）</summary>
        public long MaxValidDays
        {
            // Parsed as a long from MED. The summary describes it as a cap on requested validity
            // days, but nothing in this class compares any value against it.
            get { return ConvertType.StrToLong(MED); }
        }
        /// <summary>品种状态</summary>
        public short CommodityStatus
        {
            // Status and the other short-typed codes go through ConvertType.StrToShort: a stored
            // "1" reads as 1, and how out-of-range text is treated depends on that helper.
            get { return ConvertType.StrToShort(CS); }
        }
        /// <summary>建仓保证金(币)</summary>
        public double BuyMargin
        {
            get { return ConvertType.StrToDouble(BMA); }
        }
        /// <summary>平仓保证金</summary>
        public double SellMargin
        {
            get { return ConvertType.StrToDouble(SMA); }
        }
        /// <summary>合约交易量 0.001g</summary>
        public double Unit
        {
            // The contract trade size from CTS is returned as a double, so fractional sizes
            // survive parsing.
            get { return ConvertType.StrToDouble(CTS); }
        }
        /// <summary>手续费系数</summary>
        public double FeeCoefficient
        {
            get { return ConvertType.StrToDouble(FEEV); }
        }
        /// <summary>手续费收取方式 1、合约固定收取   2、按照交收合约计算</summary>
        public short TakeMode
        {
            get { return ConvertType.StrToShort(FEET); }
        }
        /// <summary>止盈 点差 订单默认差价</summary>
        public double StopProfitOrderDotDiff
        {
            get { return ConvertType.StrToDouble(STOPPP); }
        }
        /// <summary>止损 点差 订单默认差价</summary>
        public double StopLossOrderDotDiff
        {
            get { return ConvertType.StrToDouble(STOPLP); }
        }
        /// <summary>单笔最小持仓量</summary>
        public long SingleMinHoldQty
        {
            get { return ConvertType.StrToLong(PMINH); }
        }
        /// <summary>单笔最大持仓量</summary>
        public long SingleMaxHoldQty
        {
            get { return ConvertType.StrToLong(PMH); }
        }
        /// <summary>最大持仓量</summary>
        public long MaxHoldQty
        {
            get { return ConvertType.StrToLong(MH); }
        }
        /// <summary>撤限价止盈订单权限</summary>
        public bool WithDrawLimitAuth
        {
            // Flags use the framework converters, not ConvertType. Convert.ToInt32 turns "1" into
            // 1, and Convert.ToBoolean maps any non-zero int to true, so "1" or "2" reads true and
            // "0" reads false. A null field becomes 0 and reads false, but empty or non-numeric
            // text such as "Y" makes Convert.ToInt32 throw FormatException on every read.
            get { return Convert.ToBoolean(Convert.ToInt32(WDTP)); }
        }
        /// <summary>撤销止损标志</summary>
        public bool WithDrawStopLossAuth
        {
            get { return Convert.ToBoolean(Convert.ToInt32(WDSLP)); }
        }
        /// <summary>撤销指定标志:交易商是否允许撤销条件下订的订单</summary>
        public bool WithDrawStopProfitAuth
        {
            get { return Convert.ToBoolean(Convert.ToInt32(WDSPP)); }
        }
        /// <summary>买开仓标志:用户是否允许买开仓</summary>
        public bool BuyBuildAuth
        {
            // Open and close permissions are separate flags per side: BuyBuildAuth reads BOP and
            // BuyDispelAuth reads BLP. Allowing buy opens therefore says nothing about buy closes.
            get { return Convert.ToBoolean(Convert.ToInt32(BOP)); }
        }
        /// <summary>买平仓标志:用户是否允许买平仓</summary>
        public bool BuyDispelAuth
        {
            get { return Convert.ToBoolean(Convert.ToInt32(BLP)); }
        }
        /// <summary>建限价下单买入标志 </summary>
        public bool BuyLimitAuth
        {
            get { return Convert.ToBoolean(Convert.ToInt32(BXOP)); }
        }
        /// <summary>买止损标志:用户是否允许下买方向的止损订单</summary>
        public bool BuyStopLossAuth
        {
            get { return Convert.ToBoolean(Convert.ToInt32(BSL)); }
        }
        /// <summary>买指定标志:用户是否允许下买方向的指定订单</summary>
        public bool BuyStopProfitAuth
        {
            get { return Convert.ToBoolean(Convert.ToInt32(BSP)); }
        }
        /// <summary>卖开仓进入标志:用户是否允许卖开仓</summary>
        public bool SellBuildAuth
        {
            get { return Convert.ToBoolean(Convert.ToInt32(SOP)); }
        }
        /// <summary>卖平仓标志:用户是否允许卖平仓</summary>
        public bool SellDispelAuth
        {
            get { return Convert.ToBoolean(Convert.ToInt32(SLP)); }
        }
        /// <summary>建限价下单卖出标志 </summary>
        public bool SellLimitAuth
        {
            get { return Convert.ToBoolean(Convert.ToInt32(SXOP)); }
        }
        /// <summary>卖止损标志:用户是否允许下卖方向的止损订单</summary>
        public bool SellStopLossAuth
        {
            get { return Convert.ToBoolean(Convert.ToInt32(SSL)); }
        }
        /// <summary>卖指定标志:用户是否允许下卖方向的指定订单</summary>
        public bool SellStopProfitAuth 
        {
            // This is the last of the thirteen flag properties. All of them share the
            // null-reads-false and non-numeric-throws behaviour described above.
            get { return Convert.ToBoolean(Convert.ToInt32(SSP)); }
        }
        /// <summary>买交收保证金(币)</summary>
        public double BuyDeliveryMargin
        {
            get { return ConvertType.StrToDouble(BDF); }
        }
        /// <summary>卖交收保证金(币)</summary>
        public double SellDeliveryMargin
        {
            get { return ConvertType.StrToDouble(SDF); }
        }
        /// <summary>买点差</summary>
        public double BuyPriceDotDiff
        {
            // Spread values come in three groups with separate fields: the general buy and sell
            // spreads here, the limit-order build spreads from XOBDD and XOSDD, and the user order
            // minimum, maximum and default from the UODD fields. No getter relates one group to
            // another.
            get { return ConvertType.StrToDouble(BPDD); }
        }
        /// <summary>卖点差</summary>
        public double SellPriceDotDiff
        {
            get { return ConvertType.StrToDouble(SPDD); }
        }
        /// <summary>建限价下单买出点差(本人点差)</summary>
        public double LimitPriceBuildBuyDotDiff
        {
            get { return ConvertType.StrToDouble(XOBDD); }
        }
        /// <summary>建限价下单卖出点差(本人点差)</summary>
        public double LimitPriceBuildSellDotDiff
        {
            get { return ConvertType.StrToDouble(XOSDD); }
        }
        /// <summary>用户下单最小点差</summary>
        public double UserReactMinDotDiff
        {
            get { return ConvertType.StrToDouble(UODDMIN); }
        }
        /// <summary>用户下单最大点差</summary>
        public double UserReactMaxDotDiff
        {
            get { return ConvertType.StrToDouble(UODDMAX); }
        }
        /// <summary>用户下单默认差价</summary>
        public double UserReactDefaultDotDiff
        {
            get { return ConvertType.StrToDouble(UODDDF); }
        }
        /// <summary>品种排序号</summary>
        public long CommodityOrder
        {
            get { return ConvertType.StrToLong(ORDERNUM); }
        }
        /// <summary>自动反市率</summary>
        public double ReactRate
        {
            get { return ConvertType.StrToDouble(BJH); }
        }
        /// <summary>价格最小变动量</summary>
        public double PriceMinChange
        {
            get { return ConvertType.StrToDouble(MPM); }
        }
        /// <summary>增收交收款计算方式within（0或者null 固定金额  1 按照元手10000*9 2 按保证金比例系数） </summary>
        public short DefaultDelayFeeAlgr
        {
            // Algorithm selectors such as DFA, MAA, FEA and SFEA are only exposed as short codes.
            // This class performs no fee or margin calculation with them.
            get { return ConvertType.StrToShort(DFA); }
        }
        /// <summary>保证金收取方式within ('1','2','3','4'。1 固定收取  2 按照成交金额比例 3 按最大点差 4 按买卖价格) </summary>
        public short MarginAlgr
        {
            get { return ConvertType.StrToShort(MAA); }
        }
        /// <summary>增收交收款</summary>
        public double DefaultDelayFeeValue
        {
            get { return ConvertType.StrToDouble(DFV); }
        }
        /// <summary>保证金系数</summary>
        public double MarginCoefficient
        {
            get { return ConvertType.StrToDouble(MAV); }
        }
        /// <summary>延期费系数信息</summary>
        public ReactProtocol.Zenvovel.VO.ReactResultListVO.YanQiListVO YanQiList
        {
            // May be null. ToString checks both YARS and its YanQiList before reading entries, and
            // callers need the same two checks.
            get { return YARS; }
        }
        /// <summary>昨结算价格</summary>
        public double PrevClearPrice
        {
            get { return ConvertType.StrToDouble(PRC); }
        }
        /// <summary>交易手续费算法 (Null/0  无手续费 1、按手数  2、金额*系数  3、双向中择优  4、双向累计）</summary>
        public short TradeFeeAlgr
        {
            get { return ConvertType.StrToShort(FEA); }
        }
        /// <summary>交收手续费算法 (Null/0  无手续费 1、按手数  2、按系数  3、）</summary>
        public short DeliveryFeeAlgr
        {
            get { return ConvertType.StrToShort(SFEA); }
        }
        /// <summary>买交收手续费</summary>
        public double DeliveryBuyFee
        {
            get { return ConvertType.StrToDouble(TMSET); }
        }
        /// <summary>卖交收手续费</summary>
        public double DeliverySellFee
        {
            get { return ConvertType.StrToDouble(STMSET); }
        }
        /// <summary>品种分类编号</summary>
        public string VarietyID
        {
            get { return BRDID; }
        }
        /// <summary>合约单位(XX/元/手)</summary>
        public string CommodityUnit
        {
            get { return CONU; }
        }
        /// <summary>宽限期买方交收手续费</summary>
        public long BuyDeliveryGracePeriod
        {
            // The grace-period and preparation-period delivery fees are parsed as long, unlike the
            // double delivery fees above, so their text goes through StrToLong rather than
            // StrToDouble.
            get { return ConvertType.StrToLong(BSG); }
        }
        /// <summary>宽限期卖方交收手续费</summary>
        public long SellDeliveryGracePeriod
        {
            get { return ConvertType.StrToLong(SSG); }
        }
        /// <summary>交收预备期买方交收手续费</summary>
        public long BuyDeliveryPreparationPeriod
        {
            get { return ConvertType.StrToLong(BDSP); }
        }
        /// <summary>交收预备期卖方交收手续费</summary>
        public long SellDeliveryPreparationPeriod
        {
            get { return ConvertType.StrToLong(SDSP); }
        }
        /// <summary>质量标准</summary>
        public string QualityStandard
        {
            get { return QS; }
        }
        /// <summary>可走数买方寄存</summary>
        public short IsPartTradeZ
        {
            // IsPartTradeZ reads ALPT and IsMarketPartTradeZ reads DLPT. The S pair below reads
            // AMPT and DMPT, all four as short codes.
            get { return ConvertType.StrToShort(ALPT); }
        }
        /// <summary>可走数卖方寄存</summary>
        public short IsMarketPartTradeZ
        {
            get { return ConvertType.StrToShort(DLPT); }
        }
        /// <summary>可走数买方交割</summary>
        public short IsPartTradeS
        {
            get { return ConvertType.StrToShort(AMPT); }
        }
        /// <summary>可走数卖方交割</summary>
        public short IsMarketPartTradeS
        {
            // Like every getter in this class, it parses on each call and keeps no cached value.
            get { return ConvertType.StrToShort(DMPT); }
        }
    }
}
