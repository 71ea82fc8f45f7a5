/*
 * Holds the protocol analysis module's two path strings, a normal one and a demo one. Both are
 * stored unchecked and stay null until assigned, and nothing here chooses between them.
 */
namespace UILViewSupport.UILDiagSetting
{
    public class UILDiagConfig_Analyse
    {
        string path;
        string demopath;
        public string Path
        {
            get
            {
                return path;
            }

            set
            {
                path = value;
            }
        }

        public string DemoPath
        {
            get
            {
                return demopath;
            }

            set
            {
                demopath = value;
            }
        }
    }
}
