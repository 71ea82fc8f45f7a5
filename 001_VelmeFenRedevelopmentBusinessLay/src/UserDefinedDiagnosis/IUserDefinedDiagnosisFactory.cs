/*
 * Creates an IUseDefinedDiagnosis by class name from a DLL path.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.UserDefinedDiagnosis
{
    public interface IUserDefinedDiagnosisFactory
    {
        IUseDefinedDiagnosis Create(string ClassName, string dllPath); //用于创建IUserDefinedDiagnosis对象
    } /*IUserDefinedDiagnosisFactory*/
} /**namespace*/
