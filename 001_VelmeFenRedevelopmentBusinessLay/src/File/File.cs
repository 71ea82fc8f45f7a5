/*
 * Declares an internal enum of diagnostic file kinds, ending in a catch-all Other, and an internal
 * interface whose five string getters report a file's name, version, description, author and time.
 */
using System.IO;
using VelmeFen.Redevelopment.BusinessLayer.File;

namespace VelmeFen.Redevelopment.BusinessLayer.File
{
    /// <summary>
    /// 诊断所需的文件数据，比如Hex Odx otx Prog等
    /// </summary>
    internal enum DiagFileType
    {
        A2L,
        DBC,
        DCM,
        DiagnosisReport,
        Hex,
        INI,
        BIN,
        ODX,
        OTX,
        XML,
        PROF,
        Other
    }

    internal interface IDiagFile
    {
        string GetName();
        string GetVersion();
        string GetDescription();
        string GetAuthor();
        string GetTime();
    }
}
