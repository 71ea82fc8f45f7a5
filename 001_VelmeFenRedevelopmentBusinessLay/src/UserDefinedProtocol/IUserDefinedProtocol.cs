/*
 * Extends the general protocol contract with a ProSetConfig overload that also takes a data link
 * type string.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.UserDefinedProtocol
{
    using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;

    public interface IUserDefinedProtocol : IUserDefinedProtocol_General
    {
        int ProSetConfig(string path_pro, string linkType, string path_link, IAdapter_DiagTalent adapter);
    } /*IUserDefinedProtocol*/
}
