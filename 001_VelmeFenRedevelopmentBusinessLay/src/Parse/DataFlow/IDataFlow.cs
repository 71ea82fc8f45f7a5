namespace VelmeFen.Redevelopment.BusinessLayer.Parse.DataFlow
{
    using BusinessLayer.ECU.Support.DataFlow;
    using ZENLELIX.Model;
    using System.Collections.Generic;
    using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;

    /// <summary>
    /// AnalysePath is a settable property, so it is set before the parse methods are called.
    /// </summary>
    public interface IDataFlow
    {
        #region "Properties"
        /// <summary>
        /// This is the path of the document that the parse methods below read.
        /// </summary>
        string AnalysePath { get; set; }
        #endregion

        #region "Method"
        /// <summary>
        /// 解析数据流文档版本信息
        /// </summary>
        /// <param name="versionInfor">Version_Dataflow 数据记录</param>
        /// <returns>是否解析成功</returns>
        int ParseDataFlowVersion(out DataFlow_Version versionInfor);

        /// <summary>
        /// 解析数据流初始化选项
        /// </summary>
        /// <param name="verReads">读取的版本号读取记录</param>
        /// <param name="dataFlows">返回合适的数据流参数集合</param>
        /// <returns>是否解析成功</returns>
        int ParseInitializeDataFlowList(List<string> verReads, out DataFlow_Parameter_Vers dataFlows);

        /// <summary>
        /// 解析数据流项目信息
        /// </summary>
        /// <param name="dataFlowInfor">Data_Flow 数据结构</param>
        /// <param name="paraIndex">当前待读数据流元素索引量</param>
        /// <returns>是否解析成功</returns>
        int ParseDataFlow_General(ref DataFlow_Parameter_General dataFlowInfor, int paraIndex);
        #endregion
    } /*IDataFlow*/
}
