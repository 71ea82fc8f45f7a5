using System;
using System.Collections.Generic;
using System.Data;
using VelmeFen.Redevelopment.BusinessLayer.ECU;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;
using VelmeFen.Redevelopment.Adapter;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    /// <summary>
    /// 某控制器遵循J1939的业务函数，基于IECU的公共操作之上
    /// Factory类可以创建他的实例
    /// </summary>
    public interface IECU_J1939 : IECU_General
    {
        /// <summary>
        /// 设置J1939控制器参数
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeSetConfig_1939();

        /// <summary>
        /// 读取DM1,发动机测试时用，动态的DM1
        /// </summary>
        /// <param name="dmDataTable">可以包含全部DM11的所有信息：源地址、活动和之前相关的CAN ID、（Byte 0）故障码状态位、（Byte 1）故障码实例发生次数计数器和（Byte 2）主动故障码实例发生次数计数器，根据状态位实时判断并记录有几次OBD诊断周期，如果状态位变化则为2个，否则只有1个；如果Byte 2不是00，则回写记录恢复控制器状态2；如果上述都没有，则回写记录恢复控制器状态1</param>
        /// <param name="version">控制器版本</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeReadCurrentDTC_J1939(ref DataTable dmDataTable, ref string version);

        /// <summary>
        /// 读取DM1
        /// </summary>
        /// <param name="dmDataTable">可以包含全部DM11的所有信息：源地址、活动和之前相关的CAN ID、（Byte 0）故障码状态位、（Byte 1）故障码实例发生次数计数器和（Byte 2）主动故障码实例发生次数计数器</param>
        /// <param name="version">控制器版本</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeDM1_J1939(ref DataTable dmDataTable, ref string version);

        /// <summary>
        /// 读取DM2
        /// </summary>
        /// <param name="dmDataTable">可以包含全部DM22的所有信息：源地址、活动和之前相关的CAN ID、（Byte 0）故障码状态位、（Byte 1前5位）故障码实例发生次数计数器和（Byte 1后3位）主动故障码实例发生次数计数器</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeDM2_J1939(ref DataTable dmDataTable);

        /// <summary>
        /// 清除所有源地址的非主动故障（请求DM3），同时还会清共享的DM11和冻结帧存储器（8-0）
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeDM3_J1939();

        /// <summary>
        /// 读取DM4
        /// </summary>
        /// <param name="dmDataTable">可以包含全部DM55的所有信息：源地址、DM5活动CAN ID、捕获时间、因子读取状态1（Byte 0）<回写8-4,5>、因子读取状态2（Byte 1）<回写8-4,5>、SRT状态（Byte 2）、历史信息（Byte 3，只有结果无描述）,校验状态，历史信息描述</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeDM4_J1939(ref DataTable dmDataTable);

        /// <summary>
        /// 读取DM5（8-0，可以回写）
        /// </summary>
        /// <param name="dmDataTable">可以包含全部DM5的所有信息：源地址、DM5活动CAN ID、（Byte 0）发动机每气缸中断测试力矩模式数、（Byte 1）主动和运行故障码状态位支持的点火数、（Byte 2）EOBD或OBD诊断模式支持的点火数、（Byte 3,凑够4的倍数）主动和先前诊断支持的发动机，MIL状态1（Byte 4）=MIL2+MIL1,(Byte 5)=MIL2+MIL1;MIL状态2（Byte 6）,(Byte 7)</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeDM5_J1939(ref DataTable dmDataTable);

        /// <summary>
        /// 读取DM6
        /// </summary>
        /// <param name="dmDataTable">可以包含全部DM6的所有信息：源地址、DM5活动CAN ID、试验失败的发动机每气缸PCode、SPN、FMI、发动机每气缸测试独立时间振幅、发动机每气缸测试独立时间控制值、故障诊断次数或时间的计数器1、2的值</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeDM6_J1939(ref DataTable dmDataTable);

        /// <summary>
        /// 读取DM7或DM8或DM10
        /// </summary>
        /// <param name="dmDataTable">可以包含全部DM7或DM8或DM10的所有信息：源地址、DM5活动CAN ID、试验标识符、测试结果（0-FF）、试验限制最大值、试验限制最小值</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeDM7_8_10_J1939(ref DataTable dmDataTable);

        /// <summary>
        /// 读取DM9
        /// </summary>
        /// <param name="dmDataTable">可以包含全部DM9的所有信息：源地址、DM5活动CAN ID、请求PGN、氧传感器连接器数量、每连接器传感器ID编码方案、氧传感器ID、获得氧传感器氧化电压的最小值、获得氧传感器的氧化电压最大值</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeDM9_J1939(ref DataTable dmDataTable);

        /// <summary>
        /// 读取DM11
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeDM11_J1939();

        /// <summary>
        /// 读取DM12
        /// </summary>
        /// <param name="dmDataTable">可以包含全部DM12的所有信息：Lamps状态1（Byte 0，后3位固定为1，对应MIL状态位1，中3为红灯状态位1，前2位为备用），Lamps状态2（Byte 1，后4位固定为1，对应Malfunction状态位2，中3位红灯状态位2，前2位备用），持续MIL状态1（Byte 2，后3位固定为1对应持续MIL状态位1，中3位为紧急停车灯状态位1，前2位备用）Lamps状态2（Byte 3，后3位固定为1对应持续MIL状态位2，中3位为紧急停车灯状态位2，前2位备用）</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeDM12_J1939(ref DataTable dmDataTable);

        /// <summary>
        /// 读取DM13
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeDM13_J1939();

        /// <summary>
        /// 执行JADE下反映软件刷写。下载路径格式：D:\\XXX.csv
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeFlash_J1939(string path);

        /// <summary>
        /// 执行JADE下的Bootload擦除操作
        /// </summary>
        /// <param name="path">备用路径</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeBootloader_J1939(string path);

        /// <summary>
        /// 读取DM19
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeDM19_J1939(ref DataTable dmDataTable);

        /// <summary>
        /// 读取DM20
        /// </summary>
        /// <param name="dmDataTable">可以包含全部DM20的所有信息：源地址、DM20 CAN ID、MIL 灯状态、监视器启用时发动机小时数、监视器启用后查询DTC清除与否、2个字监视器启用后查询DTC清除与否、2个字监视器启用后DTC与DTC总数、2个字监视器启用时发动机温度、监视器就绪完成状态、监视器启用且就绪完成状态</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeDM20_J1939(ref DataTable dmDataTable);

        /// <summary>
        /// 读取DM21
        /// </summary>
        /// <param name="dmDataTable">可以包含全部DM21的所有信息：源地址、DM21 CAN ID、运行故障码被清发动机运行小时数、故障码被清后的MIL灯运行时间</param>
        int OpeDM21_J1939(ref DataTable dmDataTable);

        /// <summary>
        /// 读取1939仿真控制器全局变量，或者车型全局变量 
        /// </summary>
        int Ope_J1939DataFlow(ref DataTable values);

        /// <summary>
        /// Reads control unit information into values.
        /// </summary>
        int Ope_J1939ECUInfor(ref DataTable values);

        /// <summary>
        /// Returns the selectable data-flow names for the version; their positions are what
        /// SelectedNum refers to.
        /// </summary>
        int OpeDataFlowInitialNames_J1939(ref List<string> names, ref string version);

        /// <summary>
        /// Overload without a version argument.
        /// </summary>
        int OpeDataFlowInitialNames_J1939(ref List<string> names);

        /// <summary>
        /// SelectedNum lists the indices of the chosen data-flow items, taken from the name lists.
        /// </summary>
        int OpeDataFlowInitial_J1939(List<int> SelectedNum);

        /// <summary>
        /// Requests the PGN given by RequestPGN and returns the payload bytes in message.
        /// </summary>
        int OpeReceivePGN(UInt32 RequestPGN, out List<byte> message);

        /// <summary>
        /// Sends message under SendPGN with the given priority.
        /// </summary>
        int OpeSendPGN(byte priotiry, UInt32 SendPGN, List<byte> message);

        /// <summary>
        /// Collects received CAN messages into canMessages.
        /// </summary>
        int OpeReadMsg_J1939(ref List<CANMessage> canMessages);

        /// <summary>
        /// Sets a PGN to be sent every period or only on request, depending on isOnRequest.
        /// </summary>
        int Ope_ConfigPGN_Mode1939(UInt32 RequestPGN, uint period, bool isOnRequest);
    }
}
