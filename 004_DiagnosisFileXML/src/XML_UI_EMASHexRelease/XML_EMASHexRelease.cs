using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_EMASHexRelease
{
    /// <summary>
    ///独立标定释放标定XMl表单对象类
    /// </summary>
    public class XML_EMASHexRelease
    {
        /// <summary>
        /// 提示框
        /// </summary>
        public string AlertCaptionText { get; set; }
        /// <summary>
        /// 释放
        /// </summary>
        public string ReleaseButton { get; set; }
        /// <summary>
        /// 回收
        /// </summary>
        public string RecycleButton { get; set; }
        /// <summary>
        /// 添加标定文件
        /// </summary>
        public string AddButton { get; set; }
        /// <summary>
        /// 节能释放查询
        /// </summary>
        public string EconomicButton { get; set; }
        /// <summary>
        /// 版本间标定文件快速查询
        /// </summary>
        public string VersionQueryButton { get; set; }
        /// <summary>
        /// 查询
        /// </summary>
        public string QueryButton { get; set; }
        /// <summary>
        /// 参数配置
        /// </summary>
        public string ParameterConfigButton { get; set; }
        /// <summary>
        /// 选择全部数值区
        /// </summary>
        public string AllAreaText { get; set; }
        /// <summary>
        /// 选择参数配置数据区
        /// </summary>
        public string DataAreaText { get; set; }
        /// <summary>
        /// 已后台字样
        /// </summary>
        public string ReleaseTimesText { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserNameText { get; set; }
        /// <summary>
        /// 客户要求发动机号
        /// </summary>
        public string EngineNumText { get; set; }
        /// <summary>
        /// 生产合同
        /// </summary>
        public string OrderNumText { get; set; }
        /// <summary>
        /// ECU数据版本
        /// </summary>
        public string ECUDataVersionText { get; set; }
        /// <summary>
        /// 查询方式
        /// </summary>
        public List<string> QueryMethods { get; set; }
        /// <summary>
        /// 查询方式选择
        /// </summary>
        public string QueryMethodChoose { get; set; }
        /// <summary>
        /// 请选择
        /// </summary>
        public string ChooseText { get; set; }
        /// <summary>
        /// 选择指定发动机号
        /// </summary>
        public string ActEngineNumText { get; set; }
        /// <summary>
        /// ECU数据部分数据
        /// </summary>
        public string ECUDataText { get; set; }
        /// <summary>
        /// ECU数据文件版本（硬件依赖关系）
        /// </summary>
        public string DataVersionText { get; set; }
        /// <summary>
        /// 数据源ID
        /// </summary>
        public string DataIDText { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTimeText { get; set; }
        /// <summary>
        /// ECU数据文件内容
        /// </summary>
        public string DataSourceText { get; set; }
        /// <summary>
        /// 数据备注
        /// </summary>
        public string DataCommentText { get; set; }
        /// <summary>
        /// 刷新
        /// </summary>
        public string RefreshButton { get; set; }
        /// <summary>
        /// 确认
        /// </summary>
        public string OKButton { get; set; }
        /// <summary>
        /// 取消
        /// </summary>
        public string CancleButton { get; set; }
        /// <summary>
        /// 全选中文
        /// </summary>
        public string AllChooseText { get; set; }
        /// <summary>
        /// 数据上传
        /// </summary>
        public string UploadText { get; set; }
        /// <summary>
        /// 数据标定
        /// </summary>
        public string CalibrateText { get; set; }
        /// <summary>
        /// 参数名称
        /// </summary>
        public string ParameterNameText { get; set; }
        /// <summary>
        /// 操作类型
        /// </summary>
        public string TypeOperationText { get; set; }
        /// <summary>
        /// 数值
        /// </summary>
        public string ValueText { get; set; }
        /// <summary>
        /// 参数描述
        /// </summary>
        public string ParameterDescriptionText { get; set; }
        /// <summary>
        /// 提示
        /// </summary>
        public string RemindText { get; set; }
        /// <summary>
        /// 批量车辆信息标定查询结果录入界面
        /// </summary>
        public string VehicleInforManageText { get; set; }

        /// <summary>
        /// 提示
        /// </summary>
        public Dictionary<string, string> Tips { get; set; }
    }
}
