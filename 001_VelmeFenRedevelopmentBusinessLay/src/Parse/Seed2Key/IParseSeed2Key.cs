using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer.Parse.Seed2Key
{
    /// <summary>
    /// The caller supplies keys by ref, so it should pass an initialized list for the method to
    /// fill.
    /// </summary>
    public interface IParseSeed2Key
    {
        /// <summary>
        /// 根据Seed生成key
        /// </summary>
        /// <param name="version">加密规则</param>
        /// <param name="seeds">seed数据</param>
        /// <param name="keys">返回key数据</param>
        int Seed2Key(string version, List<byte> seeds, ref List<byte> keys);
    }
}
