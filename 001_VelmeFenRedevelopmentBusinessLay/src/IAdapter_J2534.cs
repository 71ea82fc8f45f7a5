using System.Text;
using VelmeFen.Redevelopment.BusinessLayer.Adapter;
using System;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    /// <summary>
    /// Raw SAE J2534 PassThru calls. Each returns the J2534 status code, where 0 means no error.
    /// PassThruOpen yields the device ID, and PassThruConnect on that device yields the channel ID
    /// that the read, write, filter, periodic and ioctl calls take. Tear down in reverse:
    /// PassThruDisconnect each channel, then PassThruClose. For PassThruReadMsgs, pNumMsgs holds
    /// the requested count on entry and the count read on return. pMsg must point to unmanaged
    /// memory large enough for that many PASSTHRU_MSG structures.
    /// </summary>
    public interface IAdapter_J2534 : IAdapter_DiagTalent
    {
        #region  ---------------------   J2534 API原始接口    -------------------

        /// <summary>
        /// a)初始化：PassThruOpen函数打开接口设备
        /// </summary>
        /// <param name="pName"></param>
        /// <param name="pDeviceID"></param>
        /// <returns></returns>
        int PassThruOpen(ref Object pName, ref uint pDeviceID);


        /// <summary>
        /// a_bg)关闭接口设备：PassThruClose函数关闭接口设备
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <returns></returns>
        int PassThruClose(uint DeviceID);

        /// <summary>
        /// b)通讯建立：PassThruConnect函数打开网络通道
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="ProtocolID"></param>
        /// <param name="Flags"></param>
        /// <param name="BaudRate"></param>
        /// <param name="pChannelID"></param>
        /// <returns></returns>
        int PassThruConnect(uint DeviceID, uint ProtocolID, uint Flags, uint BaudRate, ref uint pChannelID);


        /// <summary>
        /// b_bg)断开通讯：PassThruDisconnect函数关闭网络通道
        /// </summary>
        /// <param name="ChannelID"></param>
        /// <returns></returns>
        int PassThruDisconnect(uint ChannelID);

        /// <summary>
        /// c)报文接收：PassThruReadMsgs函数读取消息 (阻塞接口)
        /// </summary>
        /// <param name="ChannelID"></param>
        /// <param name="pMsg"></param>
        /// <param name="pNumMsgs"></param>
        /// <param name="Timeout"></param>
        /// <returns></returns>
        int PassThruReadMsgs(uint ChannelID, IntPtr pMsg, ref uint pNumMsgs, uint Timeout);

        /// <summary>
        /// d)报文发送：PassThruWriteMsgs函数写入消息
        /// </summary>
        /// <param name="ChannelID"></param>
        /// <param name="pMsg"></param>
        /// <param name="pNumMsgs"></param>
        /// <param name="Timeout"></param>
        /// <returns></returns>
        int PassThruWriteMsgs(uint ChannelID, PASSTHRU_MSG[] pMsg, ref uint pNumMsgs, uint Timeout);

        /// <summary>
        /// f)周期报文发送： PassThruStartPeriodicMsg函数使能周期自动发送
        /// </summary>
        /// <param name="ChannelID"></param>
        /// <param name="pMsg"></param>
        /// <param name="pMsgID"></param>
        /// <param name="TimeInterval"></param>
        /// <returns></returns>
        int PassThruStartPeriodicMsg(uint ChannelID, PASSTHRU_MSG[] pMsg, ref uint pMsgID, uint TimeInterval);

        /// <summary>
        /// g)周期报文发送关闭：PassThruStopPeriodicMsg函数禁止周期自动发送
        /// </summary>
        /// <param name="ChannelID"></param>
        /// <param name="MsgID"></param>
        /// <returns></returns>
        int PassThruStopPeriodicMsg(uint ChannelID, uint MsgID);

        /// <summary>
        /// 7.1 过滤器设置
        /// </summary>
        /// <param name="ChannelID"></param>
        /// <param name="FilterType"></param>
        /// <param name="pMaskMsg"></param>
        /// <param name="pPatternMsg"></param>
        /// <param name="pFlowControlMsg"></param>
        /// <param name="pFilterID"></param>
        /// <returns></returns>
        int PassThruStartMsgFilter(uint ChannelID, uint FilterType, PASSTHRU_MSG[] pMaskMsg, PASSTHRU_MSG[] pPatternMsg, PASSTHRU_MSG[] pFlowControlMsg, ref uint pFilterID);

        /// <summary>
        /// 7.2 停止过滤器 
        /// </summary>
        /// <param name="ChannelID"></param>
        /// <param name="FilterID"></param>
        /// <returns></returns>
        int PassThruStopMsgFilter(uint ChannelID, uint FilterID);

        /// <summary>
        /// 8.1 切换电压
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="PinNumber"></param>
        /// <param name="Voltage"></param>
        /// <returns></returns>
        int PassThruSetProgrammingVoltage(uint DeviceID, uint PinNumber, uint Voltage);

        /// <summary>
        /// 8.2 读取版本
        /// </summary>
        /// <param name="DeviceID"></param>
        /// <param name="pFirmwareVersion"></param>
        /// <param name="pDllVersion"></param>
        /// <param name="pApiVersion"></param>
        /// <returns></returns>
        int PassThruReadVersion(uint DeviceID, byte[] pFirmwareVersion, byte[] pDllVersion, byte[] pApiVersion);
        /// <summary>
        /// J2534 version strings can be up to 80 characters, so each buffer, here or in the byte[]
        /// overload, needs room for at least 80 characters.
        /// </summary>
        int PassThruReadVersion(uint DeviceID, StringBuilder pFirmwareVersion, StringBuilder pDllVersion, StringBuilder pApiVersion);

        /// <summary>
        /// 8.3 读取错误信息
        /// </summary>
        /// <param name="pErrorDescription"></param>
        /// <returns></returns>
        int PassThruGetLastError(byte[] pErrorDescription);
        /// <summary>
        /// The error text buffer, in either overload, likewise needs room for at least 80
        /// characters.
        /// </summary>
        int PassThruGetLastError(StringBuilder pErrorDescription);

        /// <summary>
        /// 9、其他IO操作
        /// </summary>
        /// <param name="ChannelID"></param>
        /// <param name="IoctlID"></param>
        /// <param name="pInput"></param>
        /// <param name="pOutput"></param>
        /// <returns></returns>
        int PassThruIoctl(uint ChannelID, uint IoctlID, ref Object pInput, ref Object pOutput);
        /// <summary>
        /// Typed overload for a configuration parameter list, as taken by the GET_CONFIG and
        /// SET_CONFIG ioctls. Other IoctlID values use the Object overload.
        /// </summary>
        int PassThruIoctl(uint ChannelID, uint IoctlID, ref SCONFIG_LIST pInput, ref Object pOutput);
        #endregion

        

        /// <summary>
        /// 传送当前路径
        /// </summary>
        void VciTransmitPath(string path);
    }
}
