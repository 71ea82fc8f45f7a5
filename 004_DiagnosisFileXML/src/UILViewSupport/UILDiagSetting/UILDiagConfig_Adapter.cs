/*
 * Carries the adapter module's single path string, stored as given and null until assigned.
 */
namespace UILViewSupport.UILDiagSetting
{
    public class UILDiagConfig_Adapter
    {
        string path;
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
    }
}
