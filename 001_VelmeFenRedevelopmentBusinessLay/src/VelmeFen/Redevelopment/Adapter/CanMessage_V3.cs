using System;

namespace VelmeFen.Redevelopment.Adapter
{
    /// <summary>
    /// 总线类型
    /// </summary>
    public enum BusType : byte
    {
        CAN1 = 0x01,
        CAN2 = 0x02,
        Kline = 0x03,
        /// <summary>
        /// Channel numbers and codes part ways after CAN2. Kline takes 0x03, so CAN3 is 0x04 and
        /// CAN4 is 0x05.
        /// </summary>
        CAN3 = 0x04,
        CAN4 = 0x05,
    }
    /// <summary>
    /// Copying this struct copies only the array references, so copies share CANID and Data. A
    /// default CANMessage holds null for both.
    /// </summary>
    public struct CANMessage
    {
        public byte[] CANID;//4字节
        public Byte[] Data;//8字节
    }

    /// <summary>
    /// Codes are not listed in numeric order, and the compiler accepts duplicate enum values, so
    /// check a new code against every entry. 0x0D and 0x0F are still unassigned below 0x10.
    /// </summary>
    public enum orderType : byte
    {
        getDriveConfig = 0x00,     //获取硬件参数
        openPort = 0x01,            //打开硬件接口
        CanSetChannelBitrate = 0x02,    //配置波特率
        ActivateChannel = 0x03,         //激活通道
        DeactivateChannel = 0x04,       //CAN停止
        CANTransMessage = 0x05,         //CAN发送报文
        receiveMessage = 0x06,       //CAN and  KLine 接收报文
        AddCanTrigger = 0x10,  //等效：设置过滤器
        ClearCanTrigger = 0x11,  //清除过滤收条件 等效：清除所有干扰
        KSetChannelParams = 0x07,     //K线波特率
        KTransmit = 0x08,           //K线发送
        KReceive = 0x09,            //K线接收
        closePort = 0x0A,           //关闭硬件接口
        SetCANfilter = 0x0B,//等效：CAN过滤器，只接收
        GetCANFilter = 0x0C,
        ClrFilter = 0x0E,//等效：清除干扰
        ModeSelect = 0x30,      // 等效：CAN1 工作模式选择
        TransPGNBroadCfg = 0x1B,//J1939 Broad跳转(主动发送一条发送)
        TransPGNRequestCfg = 0x1D,//J1939request配置(被动触发发送一条信息)
        GetVoltage = 0x1C,//DB9线接口电压采集
        ActiveResistance = 0x31,//DB9线接口电阻采集
        SwitchPort = 0x33,//切换当前连接使用的资源（例如在USB2CAN1和USB2CAN2中切换使用的硬件）
    }
}
