/*
 * XCP link contract: it configures from a path and an IAdapter_DiagTalent, sends a byte list, and
 * receives a byte list through an out parameter.
 */
using System.Collections.Generic;
using VelmeFen.Redevelopment.BusinessLayer.Adapter;

namespace VelmeFen.Redevelopment.BusinessLayer.DataLink
{
    public interface ILink_XCP
    {
        #region 通讯参数配置
        int LinkXCPSetConfig(string path, IAdapter_DiagTalent adapter);
        #endregion

        #region XCP报文发送
        int LinkXCPTransmitCANMsg(List<byte> data);
        #endregion

        #region XCP报文接收
        int LinkXCPReceiveCANMsg(out List<byte> data);
        #endregion
    }
}
