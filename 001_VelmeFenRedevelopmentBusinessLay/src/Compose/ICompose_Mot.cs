/*
 * Takes S19 and MOT input paths plus an output MOT path, and returns int.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.Compose
{
    public interface ICompose_Mot
    {
        int ComposeMot(string s19FilePath, string motFilePath, string composedMotPath);
    }
}
