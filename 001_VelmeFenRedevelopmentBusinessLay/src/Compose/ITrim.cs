/*
 * A single operation that takes one hex file path and returns int.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.Compose
{
    /// <summary>
    /// 数据裁剪的标准接口
    /// </summary>
    public interface ITrim
    {
        int HexTrim(string hexPath);
    }
}
