/*
 * Adds a string ProtocolType that hides the inherited typed property. Code holding the object as
 * UILDiagConfig_Function still reads the typed one.
 */
namespace UILViewSupport.UILDiagSetting
{
    public class UILDiagConfig_MultiFunction : UILDiagConfig_Function
    {
        /// <summary>
        /// 协议类型
        /// </summary>
        string protocolType;
        public string ProtocolType
        {
            get
            {
                return protocolType;
            }

            set
            {
                protocolType = value;
            }
        }
    }
}
