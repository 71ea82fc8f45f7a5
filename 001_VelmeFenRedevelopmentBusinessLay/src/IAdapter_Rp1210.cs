/*
 * Defines the RP1210 adapter contract on top of IAdapter_DiagTalent: opening and closing a client
 * connection, sending and reading messages, driver commands, version and hardware status queries,
 * and turning error codes into text. RP1210_ClientConnect returns nothing, while the other calls
 * report an RP1210_Returns code.
 */
using System.Text;
using VelmeFen.Redevelopment.BusinessLayer.Adapter;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    public interface IAdapter_Rp1210 : IAdapter_DiagTalent
    {
        //建立RP1210连接
        void RP1210_ClientConnect
        (
            short nDeviceId,
            StringBuilder fpchProtocol,
            int lSendBuffer,
            int lReceiveBuffer,
            short nIsAppPacketizingIncomingMsgs
        );

        //关闭连接
        RP1210_Returns RP1210_ClientDisconnect();
        /// <summary>
        /// RP1210 消息接口
        /// </summary>
        /// <param name="fpchClientMessage"></param>
        /// <param name="nMessageSize"></param>
        /// <param name="nNotifyStatusOnTx"></param>
        /// <param name="nBlockOnSend"></param>
        /// <returns></returns>
        RP1210_Returns RP1210_SendMessage
        (
            byte[] fpchClientMessage,
            short nMessageSize,
            short nNotifyStatusOnTx,
            short nBlockOnSend
        );
        /// <summary>
        /// Returns the received message bytes themselves, not a status code, so callers get no
        /// RP1210_Returns from this read.
        /// </summary>
        byte[] RP1210_ReadMessage(short nBlockOnSend);
        //从驱动程序发送/接收命令
        void RP1210_SendCommand(RP1210_Commands nCommandNumber, StringBuilder fpchClientCommand, short nMessageSize);

        //从驱动程序获取版本信息
        string[] RP1210_ReadVersion();
        string[] RP1210_ReadDetailedVersion();
        //从驱动程序获取设备文本错误描述
        RP1210_Returns RP1210_GetHardwareStatus(StringBuilder fpchClientInfo, short nInfoSize, short nBlockOnRequest);
        /// <summary>
        /// Turns an RP1210_Returns code, such as one from RP1210_SendMessage,
        /// RP1210_ClientDisconnect or RP1210_GetHardwareStatus, into readable text.
        /// </summary>
        string RP1210_GetErrorMsg(RP1210_Returns err_code);


    }
}
