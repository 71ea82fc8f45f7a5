using System.Collections.Generic;
using System.Data;

namespace VelmeFen.Redevelopment.BusinessLayer.Parse.Infor
{
    /// <summary>
    /// 解析ECU信息
    /// </summary>
    public interface IECUInfor
    {
        /// <summary>
        /// 解析获得ECU诊断相关信息
        /// </summary>
        /// <param name="protocol">协议类型ISO15031/ISO15765/ISO14230/ISO14229</param>
        /// <param name="infor">待解析数据</param>
        /// <param name="ECUInfor">存储ECU的诊断相关信息</param>
        /// <returns>是否解析成功</returns>
        int ParseECUInfor(string protocol, List<byte> infor, out DataTable ECUInfor); 
    }
}
