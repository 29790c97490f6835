/*
 * Decodes a binary quote response into a list of per-commodity records that carry trading-member
 * price spreads, and renders the result as text for logging. SetFieldValue overrides a base-class
 * hook and receives the input reader. It builds a fresh result list, reads a one-byte record
 * count, then reads each record field by field in a fixed order. ToString prints the inherited
 * return code and message, then one line per record, or a null marker when the list has not been
 * built.
 */
using UtilCommon;
using UtilCommon.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultCollectionVO;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class CommDataMemberQueryResponseVO : BinaryResponseVO
    {
        /// <summary>
        /// 商品交易商实时行情 1021
        /// </summary>
        private CommDataMemberQueryResultListVO RESULTLIST;

        /// <summary>
        /// Null until SetFieldValue has run; after that it holds a result list whose inner list is
        /// non-null but may be empty.
        /// </summary>
        public CommDataMemberQueryResultListVO ResultList
        {
            get
            {
                return RESULTLIST;
            }
        }

        protected override void SetFieldValue(InputStreamConvert inputReader)
        {
            // A new result object is made on every call, so decoding twice into the same instance
            // replaces the earlier records rather than appending to them.
            RESULTLIST = new CommDataMemberQueryResultListVO();
            RESULTLIST.CommDataMemberList = new List<CommDataMemberCollectionVO>();

            // The count arrives as a single byte, is turned into text and parsed back to int: a
            // byte of 3 becomes "3", then 3, and three records are read. A count of zero, or a
            // negative one, reads nothing more and leaves the list empty.
            int commDataMemberCount = ConvertType.StrToInt(inputReader.ReadJavaByte().ToString());
            if (commDataMemberCount != 0)
            {
                for (int i = 0; i < commDataMemberCount; i++)
                {
                    CommDataMemberCollectionVO commDataMemberCollectionVO = new CommDataMemberCollectionVO();
                    // These reads must follow the sender's field order exactly, because each one
                    // consumes bytes from the shared stream. Moving, adding or dropping a read
                    // shifts every later field and every later record. This layout carries a base
                    // price and four spread doubles where the plain quote layout has a buy price
                    // and a sell price.
                    commDataMemberCollectionVO.CommodityID = inputReader.ReadJavaUTF();//商品号
                    commDataMemberCollectionVO.HighPrice = inputReader.ReadJavaDouble();//最高价
                    commDataMemberCollectionVO.LowPrice = inputReader.ReadJavaDouble();//最低价
                    commDataMemberCollectionVO.CurPrice = inputReader.ReadJavaDouble();//最新价
                    commDataMemberCollectionVO.BasePrice = inputReader.ReadJavaDouble();//基准价
                    commDataMemberCollectionVO.MemberBuyPriceDotDiff = inputReader.ReadJavaDouble();//交易商买价与基准价差
                    commDataMemberCollectionVO.MemberSellPriceDotDiff = inputReader.ReadJavaDouble();//交易商卖价与基准价差
                    commDataMemberCollectionVO.SMemberBuyPriceDotDiff = inputReader.ReadJavaDouble();//第二交易商买价与基准价差
                    commDataMemberCollectionVO.SMemberSellPriceDotDiff = inputReader.ReadJavaDouble();//第二交易商卖价与基准价差
                    commDataMemberCollectionVO.Time = inputReader.ReadJavaUTF();//时间
                    commDataMemberCollectionVO.BuyGuaPaiQty = inputReader.ReadJavaLong();//买挂牌量
                    commDataMemberCollectionVO.SellGuaPaiQty = inputReader.ReadJavaLong();//卖挂牌量
                    commDataMemberCollectionVO.ListingBNum = inputReader.ReadJavaLong();//买挂牌手数
                    commDataMemberCollectionVO.ListingSNum = inputReader.ReadJavaLong();//卖挂牌手数
                    commDataMemberCollectionVO.BrandName = inputReader.ReadJavaUTF();//牌号
                    commDataMemberCollectionVO.Dayshengtieshui = inputReader.ReadJavaDouble();//单日升贴水
                    commDataMemberCollectionVO.SellDPremium = inputReader.ReadJavaDouble();//日升贴水
                    commDataMemberCollectionVO.Manufacturer = inputReader.ReadJavaUTF();//生产厂家
                    commDataMemberCollectionVO.Warehouse = inputReader.ReadJavaUTF();//仓库品牌
                    commDataMemberCollectionVO.LastTime = inputReader.ReadJavaUTF();//交易属性状态
                    RESULTLIST.CommDataMemberList.Add(commDataMemberCollectionVO);
                }

            }
        }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The header names the message by EBinaryName.c_d_q_m. RetCode and RetMessage come
            // from the base class.
            sb.Append("##########" + EBinaryName.c_d_q_m.ToString() + "##########\r\n");
            sb.Append("<RetCode>" + RetCode + "</RetCode>");
            sb.Append("<RetMessage>" + RetMessage + "</RetMessage>");
            sb.Append("\r\n");
            // Both branches below are reached only before SetFieldValue has run, because that
            // method always builds the result object and its inner list.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.CommDataMemberList != null)
                {
                    for (int i = 0; i < RESULTLIST.CommDataMemberList.Count; i++)
                    {
                        // Each record appends its own text and a CRLF, so an empty list adds
                        // nothing after the header lines.
                        sb.Append(RESULTLIST.CommDataMemberList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    sb.Append("RESULTLIST.CommDataMemberList为null");
                }
            }
            else
            {
                sb.Append("RESULTLIST为null");
            }
            return sb.ToString();
        }
    }
}
