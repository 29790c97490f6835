/*
 * Holds a commodity query response, made of a single result and a list of commodity records, and
 * turns both into readable text. SetProtocolName stores the protocol name that ToString puts in
 * its header. The two results are private and exposed through read-only properties. ToString
 * prints a null marker for whichever of them, or the inner list, is absent.
 */
using System;
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class CommodityQueryResponseVO : ResponseVO
    {
        /// <summary>
        /// The override fixes protocolName from EProtocolName.commodity_query; the ToString header
        /// reads this field.
        /// </summary>
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.commodity_query.ToString();
        }

        /// <summary>
        /// 商品基本信息 1006
        /// </summary>
        private CommodityQueryResultVO RESULT;

        /// <summary>
        /// 商品基本信息 1006
        /// </summary>
        private CommodityQueryResultListVO RESULTLIST;

        public CommodityQueryResultVO Result
        {
            get
            {
                return RESULT;
            }
        }

        public CommodityQueryResultListVO ResultList
        {
            get
            {
                return RESULTLIST;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            if (RESULT != null)
            {
                // The cast to Object does not change dispatch: the result type's own ToString
                // override, if it has one, still runs.
                sb.Append(((Object)RESULT).ToString());
            }
            else
            {
                sb.Append("RESULT为null");
            }
            sb.Append("\r\n");

            // The single result and the list are reported independently, so either one can print
            // while the other shows a null marker.
            if (RESULTLIST != null)
            {
                if (RESULTLIST.CommodityList != null)
                {
                    for (int i = 0; i < RESULTLIST.CommodityList.Count; i++)
                    {
                        sb.Append(RESULTLIST.CommodityList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    sb.Append("RESULTLIST.CommodityList为null");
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
