using System.Threading;
using ReactProtocol.Zenvovel.VO.ReactRequestVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;

namespace ReactService.Service
{
    /// <summary>
    /// 系统状态查询服务
    /// </summary>
    public class SysStatusQueryService
    {
        /// <summary>
        /// 系统状态查询(异步)
        /// </summary>
        /// <param name="callback">回调函数: called with the SysStatusQueryResultVO (a refused one carries its
        /// RetCode and error text), or null when no reply came</param>
        public void QuerySysStatusByAsync(WaitCallback callback)
        {
            ServiceRequest.Start("异步查询系统状态出错，参数{0}值为空", callback, QuerySysStatus);
        }

        private SysStatusQueryResultVO QuerySysStatus()
        {
            SysStatusQueryResponseVO repVO = ServiceRequest.Send<SysStatusQueryResponseVO>("系统状态查询", userInfo =>
            {
                SysStatusQueryRequestVO reqVO = new SysStatusQueryRequestVO();
                reqVO.UserID = userInfo.UserID;
                reqVO.SessionID = userInfo.UserLogoedInfo.SessionID;
                return reqVO;
            }, x => x.Result);
            return repVO == null ? null : repVO.Result;
        }
    }
}
