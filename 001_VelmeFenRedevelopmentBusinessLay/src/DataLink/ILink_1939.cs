/*
 * J1939 link contract: it configures from a path and an adapter and sends with a priority and two
 * PGN values. It receives either one PGN's bytes into a ref list or whole CANMessage objects.
 */
using System;
using System.Collections.Generic;
using VelmeFen.Redevelopment.Adapter;
using VelmeFen.Redevelopment.BusinessLayer.Adapter;

namespace VelmeFen.Redevelopment.BusinessLayer.DataLink
{
    public interface ILink_1939
    {
        #region J1939通讯参数配置
        int Link1939SetConfig(string path, IAdapter_DiagTalent adapter);
        #endregion

        #region J1939 报文发送，报文接收
        int LinkSAEJ1939ReceiveMsg(UInt32 PGN, ref List<byte> receiveData);
        int LinkSAEJ1939TransmitMsg(byte Prio, UInt32 PGN, UInt32 PGNofdata, List<byte> transData);
        int LinkSAEJ1939ReceiveMsg(ref List<CANMessage> receiveData);
        #endregion
    }
}
