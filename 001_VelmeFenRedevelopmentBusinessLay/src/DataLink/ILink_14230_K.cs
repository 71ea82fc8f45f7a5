/*
 * K-line (ISO 14230) link contract: it configures from a path and an IAdapter_DiagTalent, sends a
 * byte list, and receives one through an out parameter.
 */
using System.Collections.Generic;
using VelmeFen.Redevelopment.BusinessLayer.Adapter;

namespace VelmeFen.Redevelopment.BusinessLayer.DataLink
{
    public interface ILink_14230_K
    {
        #region 通讯参数配置
        int Link14230SetConfig(string path, IAdapter_DiagTalent adapter);
        #endregion
        #region 14230报文发送
        int Link14230TransmitCANMsg(List<byte> data);
        #endregion
        #region 14230报文接收
        int Link14230ReceiveCANMsg(out List<byte> data);
        #endregion
    }
}
