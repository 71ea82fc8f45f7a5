/*
 * Contract for loading four kinds of XML configuration (version info, DTC, IO test, protocol) from
 * a file path into ref model objects, each returning an int status.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.File
{
    using ZENLELIX.Model;

    public interface ParseXML
    {
        int ParseInfor(string path, ref ZENLELIX_Parse_Infor ParseInfor); //解析版本信息 等
        int ParseDTC(string path, ref ZENLELIX_Parse_DTC ParseDTC); //解析DTC xml配置文件
        int ParseIOTest(string path, ref ZENLELIX_Parse_IO ParseIO); //解析IOTest xml配置文件
        int ParseProConfig(string path, ref ZENLELIX_Parse_ProConfig ProConfig);//解析协议配置文件
    }
}
