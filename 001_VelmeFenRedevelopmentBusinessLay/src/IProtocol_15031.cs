/*
 * OBD-II (ISO 15031) service contract that does not extend IProtocol_General: iso15031_Connect
 * lists the responding CAN IDs, and each iso15031_ModelN covers OBD service mode N, from 1 to 10.
 * Every mode except Model4 (clear) has two overloads that differ only in their out type, either
 * raw bytes or Message15765 objects.
 */
using System.Collections.Generic;
using VelmeFen.Redevelopment.BusinessLayer.Message;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    /// <summary>
    /// ISO 15031 OBD-II OBD柴油机车载诊断系统
    /// </summary>
    public interface IProtocol_15031
    {
        #region Connect
        int iso15031_Connect(out List<int> canIDs);
        #endregion

        #region 请求车辆信息

        int iso15031_Model1(out List<List<byte>> iso15031DataInfros);
        /// <summary>
        /// C# picks the overload from the declared type of the out variable: out
        /// List&lt;Message15765&gt; selects this one, and out List&lt;List&lt;byte&gt;&gt; selects
        /// the byte form.
        /// </summary>
        int iso15031_Model1(out List<Message15765> iso15031DataInfros);
        int iso15031_Model2(out List<List<byte>> iso15031DataInfros);
        int iso15031_Model2(out List<Message15765> iso15031DataInfros);
        #endregion

        #region 请求排放相关的DTC
        /// <summary>
        /// Modes 3, 5, 7 and 10 return a flat byte list in their byte form, while modes 1, 2, 6, 8
        /// and 9 return nested lists.
        /// </summary>
        int iso15031_Model3(out List<byte> DTCs);
        int iso15031_Model3(out List<Message15765> DTCs);
        #endregion

        #region 清除排放系统信息/清除存储的DTC，相关故障显示状态信息（DTC,相关冻结帧数据，诊断监控状态）与清除车内测量值
        int iso15031_Model4();
        #endregion

        #region 请求氧传感器监测结果
        int iso15031_Model5(out List<byte> OxygenInfos);
        int iso15031_Model5(out List<Message15765> OxygenInfos);
        #endregion

        #region 请求车内的网络部件诊断监测结果（MID 21~FF)
        int iso15031_Model6(out List<List<byte>> MIDData);
        int iso15031_Model6(out List<Message15765> MIDData);
        #endregion

        #region 请求显示持续故障存储的DTC
        //故障诊断码（发动机，底盘，车身，FlexRay）
        int iso15031_Model7(out List<byte> DTCs);
        int iso15031_Model7(out List<Message15765> DTCs);
        #endregion

        #region 请求车内测试的TID
        int iso15031_Model8(out List<List<byte>> TIDDatas);
        int iso15031_Model8(out List<Message15765> TIDDatas);
        #endregion

        #region 请求车辆信息
        int iso15031_Model9(out List<List<byte>> InfoTypeDatas);
        int iso15031_Model9(out List<Message15765> InfoTypeDatas);
        #endregion

        #region 请求显示出字DTC
        int iso15031_Model10(out List<byte> DTCs);
        int iso15031_Model10(out List<Message15765> DTCs);
        #endregion
    }
}
