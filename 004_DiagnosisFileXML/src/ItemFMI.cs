/*
 * Pairs a failure mode number, unsigned and 0 by default, with its description text, which stays
 * null until set.
 */
namespace DiagnosisFile_XML
{
    /// <summary>
    /// 每个FMI的具体内容
    /// </summary>
    public class ItemFMI
    {
        uint fmi;
        string description;

        public uint Fmi
        {
            get { return fmi; }
            set { fmi = value;}
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }
    }

}
