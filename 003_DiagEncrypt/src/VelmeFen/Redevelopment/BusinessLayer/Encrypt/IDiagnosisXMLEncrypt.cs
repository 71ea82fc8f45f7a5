/*
 * Declares the encrypt and decrypt contract over XDocument, with overloads that take keys and a
 * key name and overloads that take none.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.Encrypt {
    using System.Xml.Linq;
    /// <summary>
    /// 接口
    /// </summary>
    public interface IDiagnosisXMLEncrypt
    {
        /// <summary>
        /// NEW接口
        /// </summary>
        XDocument Encrypt(string publickey, XDocument xml, string key);
        /// <summary>
        /// NEW接口
        /// </summary>
        XDocument DeEncrypt(string privateKey, XDocument xml, string key);
        XDocument Encrypt(XDocument xml);
        XDocument DeEncrypt(XDocument xml);

    }
}
