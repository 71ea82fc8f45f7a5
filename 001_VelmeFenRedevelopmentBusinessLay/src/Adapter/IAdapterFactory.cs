using System;
using VelmeFen.Redevelopment.Adapter;
using System.Runtime.InteropServices;
using VelmeFen.Redevelopment.BusinessLayer.Protocol;
using VelmeFen.Redevelopment.BusinessLayer.HInterface;

namespace VelmeFen.Redevelopment.BusinessLayer.Adapter
{
    /// <summary>
    /// Creates a diagnostic adapter by loading the given DLL according to the interface standard
    /// that is passed in.
    /// </summary>
    public interface IAdapterFactory
    {
        IAdapter_DiagTalent CreateDiagtalentAdapterBus(string AdapterName, string dllPath, HInterfaceStandard standard);
    }
    /// <summary>
    /// 电流滤波类型
    /// </summary>
    public enum FilterType : uint
    {
        /// <summary>
        /// These values are passed through to the adapter as raw uints, so they must not be
        /// renumbered.
        /// </summary>
        PASSFILTER = 0x00000001,
        BLOCKFILTER = 0x00000002,
        FLOWCONTROLFILTER = 0x00000003
    }
    /// <summary>
    /// 参数值
    /// </summary>
    [StructLayout(LayoutKind.Sequential)] // 使用MarshalHelper封送参数结构体的时候需要这句话
    public struct SCONFIG
    {
        /// <summary>
        /// 参数
        /// </summary>
        public UInt32 Parameter; //参数名
        /// <summary>
        /// 值
        /// </summary>
        public UInt32 Value;	  //参数值
    }
    /// <summary>
    /// 参数结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential)] // 使用MarshalHelper封送参数结构体的时候需要这句话
    public struct SCONFIG_LIST
    {
        /// <summary>
        /// 参数个数
        /// </summary>
        public UInt32 NumOfParams;  //参数数量
        /// <summary>
        /// 参数
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.Struct)]
        public SCONFIG[] ConfigPtr;  //前30个参数
    }
}
