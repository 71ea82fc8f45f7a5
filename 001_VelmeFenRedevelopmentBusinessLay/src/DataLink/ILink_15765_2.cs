/*
 * ISO 15765-2 link contract: it configures from a path and an adapter, sends a payload either
 * alone or with a CAN ID given as bytes, and receives bytes through an out list.
 */
using System.Collections.Generic;
using VelmeFen.Redevelopment.BusinessLayer.Adapter;

namespace VelmeFen.Redevelopment.BusinessLayer.DataLink
{
    public interface ILink_15765_2
    {
        #region 通讯参数配置
        int Link15765_2SetConfig(string path, IAdapter_DiagTalent adapter);
        #endregion

        #region 15765-2报文发送
        int Link15765_2TransmitCANMsg(List<byte> data);
        int Link15765_2TransmitCANMsg(List<byte> canID, List<byte> data);
        #endregion

        #region 15765-2报文接收
        int Link15765_2ReceiveCANMsg(out List<byte> data);
        #endregion
    }
}
