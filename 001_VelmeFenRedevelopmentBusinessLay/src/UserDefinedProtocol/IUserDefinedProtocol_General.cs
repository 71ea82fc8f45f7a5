/*
 * Contract for a user-defined protocol: ProSetConfig sets it up from protocol and data-link config
 * paths plus an adapter, and ProExcuteService runs the service, filling response bytes by ref;
 * both return an int status.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.UserDefinedProtocol
{
    using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;
    using System.Collections.Generic;
    using VelmeFen.Redevelopment.BusinessLayer.Protocol;

    public interface IUserDefinedProtocol_General
    {
        /// <summary>
        /// 执行协议业务，用于返回数据
        /// </summary>
        int ProExcuteService(ref List<byte> responseData);

        /// <summary>
        /// 设置协议信息，根据协议和数据链路配置，进行初始化设定
        /// </summary>
        int ProSetConfig(string path_pro, string path_link, IAdapter_DiagTalent adapter);
    }
}
