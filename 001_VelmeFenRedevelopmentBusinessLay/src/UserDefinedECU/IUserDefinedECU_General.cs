/*
 * Describes a user-defined ECU. The general contract holds display data, string paths to its
 * seed-to-key DLL, service, function, data link, adapter, config and analysis files, plus its
 * protocol type, adapter and seed-to-key objects, and runs calibration and reprogramming steps
 * chosen by function name with nested parameter lists, returning bytes by ref. IUserDefinedECU
 * adds a data link type and a general business entry point with the same parameter shape.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.UserDefinedECU
{
    using VelmeFen.Redevelopment.Adapter;
    using System;
    using System.Collections.Generic;
    using VelmeFen.Redevelopment.BusinessLayer.Protocol;
    using Redevelopment.BusinessLayer.Seed2Key;

    public interface IUserDefinedECU:IUserDefinedECU_General
    {
        /// <summary>
        /// Link type as a string, kept beside DataLinkPath from the general contract.
        /// </summary>
        string DataLinkType { get; set; }
        /// <summary>
        /// 执行自定义业务流程
        /// </summary>
        /// <param name="ParameterInstance">参数集合，查询起始位置跟ValueTable 里面的 Index 有关系 </param>
        /// <param name="funcName">要调用的功能代码接口名</param>
        /// <param name="validResValues">返回的测量数据或者解析后的数据选项</param>
        int OpeExecuteBussiness(List<List<object>> ParameterInstance, string funcName, ref List<byte> validResValues);
    }

    public interface IUserDefinedECU_General
    {
        string Name { get; set; }
        string Descripiton { get; set; }
        string Icon { get; set; }
        string Seed2KeydllPath { get; set; }
        string ServicePath { get; set; }
        string FunctionPath { get; set; }
        string DataLinkPath { get; set; }
        string AdapterPath { get; set; }
        string ConfigPath { get; set; }
        string AnalysePath { get; set; }

        ECUProtocolType ProtocolType { get; set; }
        IAdapter_DiagTalent Adapter { get; set; }
        ISeed2Key Seed2key { get; set; }

        /// <summary>
        /// Initialisation entry point, returning an int status like the other Ope methods.
        /// </summary>
        int OpeSetConfig();

        /// <summary>
        /// 标定，校准和重编程
        /// </summary>
        /// <param name="ParameterInstance">一套参数集合，用于单条XML的执行, // 1. SetParameter  // 2. UpdateParameter</param>
        /// <param name="funcName">要执行的功能名称，也就是对应 FunctionCodes 类型，进行分类</param>
        /// <param name="validResValue">返回的消息集合</param>
        int OpeExecuteCalibrationBussiness(List<List<object>> ParameterInstance, string funcName, ref List<byte> validResValue);
    }
}
