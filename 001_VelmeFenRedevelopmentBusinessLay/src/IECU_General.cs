using System;
using System.Collections.Generic;
using VelmeFen.Redevelopment.BusinessLayer.ECU;
using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    /// <summary>
    /// 一个EUC的公共操作，以及这些操作的默认基础实现
    /// </summary>
    public interface IECU_General
    {
        /// <summary>
        /// EUC名称
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// EUC名称的说明
        /// </summary>
        string Descripiton { get; set; }

        /// <summary>
        /// EUC名称的图标所在文件的路径
        /// </summary>
        string Icon { get; set; }

        /// <summary>
        /// EUC的安全计算文件Seed2Key.dll的所在路径
        /// </summary>
        string Seed2KeydllPath { get; set; }

        /// <summary>
        /// 标准服务文件所在路径
        /// </summary>
        string ServicePath { get; set; }

        /// <summary>
        /// 功能文件文件所在路径
        /// </summary>
        string FunctionPath { get; set; }

        /// <summary>
        /// 控制器数据文件所在路径
        /// </summary>
        string DataLinkPath { get; set; }

        /// <summary>
        /// EUC侵入的配置文件所在路径
        /// </summary>
        string AdapterPath { get; set; }

        /// <summary>
        /// 配置文件所在路径
        /// </summary>
        string ConfigPath { get; set; }

        /// <summary>
        /// 解析文件所在路径
        /// </summary>
        string AnalysePath { get; set; }

        /// <summary>
        /// 协议类型
        /// </summary>
        string ProtocolType { get; set; }

        /// <summary>
        /// Communication adapter used by every operation below for traffic to the unit.
        /// </summary>
        IAdapter_DiagTalent Adapter { get; set; }
        /// <summary>
        /// 连接控制器
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeConnect2ECU();

        /// <summary>
        /// 读取控制器可用版本
        /// </summary>
        /// <param name="endian">大端小端，不同的控制器不同，需要在xml中配置</param>
        /// <param name="flag">服务IDs</param>
        /// <param name="readby">读取方式</param>
        /// <param name="convertMethod">转换方法</param>
        /// <param name="version">读取到的 VersionString</param>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeReadVersion(string endian, List<byte> flag, string readby, string convertMethod, out string version);

        /// <summary>
        /// 版本没有找到的情况下读取控制器可用版本
        /// </summary>
        /// <param name="version">返回找到的版本</param>
        /// <param name="allEcuVersConfiged">返回所有控制器配置版本文件（XML）中的版本</param> 
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeReadVersion(out List<string> version, out List<String> allEcuVersConfiged);

        /// <summary>
        /// 停止诊断，切换到初始通讯状态
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeStopDiagSession(); 
    }
}
