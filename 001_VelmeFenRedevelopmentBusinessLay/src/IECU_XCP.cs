using VelmeFen.Redevelopment.BusinessLayer.ECU;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    /// <summary>
    /// 某控制器遵循XCP的业务函数，基于IECU的公共操作之上
    /// Factory类可以创建他的实例
    /// </summary>
    public interface IECU_XCP : IECU_General
    {
        /// <summary>
        /// 设置XCP控制器参数
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeSetConfig_XCP();

        /// <summary>
        /// 数据采集
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeDAQ_XCP();

        /// <summary>
        /// 程序烧写
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeFlash_XCP();

        /// <summary>
        /// 参数标定
        /// </summary>
        /// <returns>0 成功 -1 参数错误 其它失败</returns>
        int OpeCalibration_XCP();
    }
}
