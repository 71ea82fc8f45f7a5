/*
 * Configures a protocol from a file path and a DiagTalent adapter, returning int status.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.Protocol
{
    using VelmeFen.Redevelopment.BusinessLayer.ECU.Support;

    public interface IProtocol_General
    {
        int ProSetConfig(string path, IAdapter_DiagTalent adapter);
    }
}
