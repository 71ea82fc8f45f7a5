/*
 * CCP link contract with the same shape as the other link layers: it configures from a path and an
 * adapter, sends a byte list, and receives one through an out parameter.
 */
using System.Collections.Generic;
using VelmeFen.Redevelopment.BusinessLayer.Adapter;

namespace VelmeFen.Redevelopment.BusinessLayer.DataLink
{
    public interface ILink_CCP
    {
        #region 通讯参数配置
        int LinkCCPSetConfig(string path, IAdapter_DiagTalent adapter);
        #endregion

        #region CCP报文发送
        int LinkCCPTransmitCANMsg(List<byte> data);
        #endregion

        #region CCP报文接收
        int LinkCCPReceiveCANMsg(out List<byte> data);
        #endregion
    }
}
