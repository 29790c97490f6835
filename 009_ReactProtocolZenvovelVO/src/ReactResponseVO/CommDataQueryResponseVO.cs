/*
 * Decodes a binary commodity quote response into a list of per-commodity records and renders it as
 * text for logging. SetFieldValue builds a fresh result list and reads a one-byte record count
 * from the input reader. It then reads each record's strings, doubles and longs in a fixed wire
 * order. ToString prints the inherited return code and message, then one line per record, or a
 * null marker when the list has not been built.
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
    public class CommDataQueryResponseVO : BinaryResponseVO
    {
        /// <summary>
        /// 商品实时行情 1010
        /// </summary>
        private CommDataQueryResultListVO RESULTLIST;

        /// <summary>
        /// Null until SetFieldValue has run; after that it holds a result list whose inner list is
        /// non-null but may be empty.
        /// </summary>
        public CommDataQueryResultListVO ResultList
        {
            get
            {
                return RESULTLIST;
            }
        }

        protected override void SetFieldValue(InputStreamConvert inputReader)
        {
            // A fresh object is made on every call, so earlier records are replaced, not appended
            // to.
            RESULTLIST = new CommDataQueryResultListVO();
            RESULTLIST.CommDataList = new List<CommDataCollectionVO>();

            // The single count byte goes through text and back to int: a byte of 5 gives "5", then
            // 5, and five records are read. Zero or a negative value reads no records.
            int commDataCount = ConvertType.StrToInt(inputReader.ReadJavaByte().ToString());
            if (commDataCount != 0)
            {
                for (int i = 0; i < commDataCount; i++)
                {
                    CommDataCollectionVO commDataCollectionVO = new CommDataCollectionVO();

                    // The read order must match the sender's layout, because every read advances
                    // the shared stream; one misplaced read corrupts every later field and record.
                    // Unlike the member variant, this layout has a buy price and a sell price
                    // after the latest price.
                    commDataCollectionVO.CommodityID = inputReader.ReadJavaUTF();//商品号
                    commDataCollectionVO.HighPrice = inputReader.ReadJavaDouble();//最高价
                    commDataCollectionVO.LowPrice = inputReader.ReadJavaDouble();//最低价
                    commDataCollectionVO.CurPrice = inputReader.ReadJavaDouble(); //最新价
                    commDataCollectionVO.BuyPrice = inputReader.ReadJavaDouble();//买价
                    commDataCollectionVO.SellPrice = inputReader.ReadJavaDouble();//卖价
                    commDataCollectionVO.Time = inputReader.ReadJavaUTF();//时间
                    commDataCollectionVO.BuyGuaPaiQty = inputReader.ReadJavaLong();//买挂牌量
                    commDataCollectionVO.SellGuaPaiQty = inputReader.ReadJavaLong();//卖挂牌量
                    commDataCollectionVO.ListingBNum = inputReader.ReadJavaLong();//买挂牌手数
                    commDataCollectionVO.ListingSNum = inputReader.ReadJavaLong();//卖挂牌手数
                    commDataCollectionVO.BrandName = inputReader.ReadJavaUTF(); //牌号
                    commDataCollectionVO.Dayshengtieshui = inputReader.ReadJavaDouble(); //单日升贴水
                    commDataCollectionVO.SellDPremium = inputReader.ReadJavaDouble(); //日升贴水
                    commDataCollectionVO.Manufacturer = inputReader.ReadJavaUTF();//生产厂家
                    commDataCollectionVO.Warehouse = inputReader.ReadJavaUTF();//仓库品牌
                    commDataCollectionVO.LastTime = inputReader.ReadJavaUTF();//交易属性状态
                    RESULTLIST.CommDataList.Add(commDataCollectionVO);
                }

            }
        }


        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The header uses EBinaryName.c_d_q; RetCode and RetMessage are inherited.
            sb.Append("##########" + EBinaryName.c_d_q.ToString() + "##########\r\n");
            sb.Append("<RetCode>" + RetCode + "</RetCode>");
            sb.Append("<RetMessage>" + RetMessage + "</RetMessage>");
            sb.Append("\r\n");
            // This branch and its inner null check only matter before SetFieldValue, which always
            // creates both objects.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.CommDataList != null)
                {
                    for (int i = 0; i < RESULTLIST.CommDataList.Count; i++)
                    {
                        sb.Append(RESULTLIST.CommDataList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    sb.Append("RESULTLIST.CommDataList为null");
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
