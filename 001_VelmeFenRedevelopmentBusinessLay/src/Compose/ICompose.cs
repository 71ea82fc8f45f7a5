/*
 * One int-returning call taking hex, A2L and DCM paths, an output path and a version.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.Compose
{
    public interface ICompose
    {
        int excute(string hexFile, string a2lFile, string dcmPath, string hexFileCompose, string version);
    }
}
