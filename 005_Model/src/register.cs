/*
 * Carries two strings, protocol and SSID, each stored and returned unchanged by its property.
 */
using System;

namespace Model
{
    /// <summary>
    /// Marked so runtime serializers can copy both private fields.
    /// </summary>
    [Serializable]
    public class register
    {
        private string _protocol;
        private string _SSID;
        public register()
        { }
        public string protocol
        {
            set { _protocol = value; }
            get { return _protocol; }
        }
        public string SSID
        {
            set { _SSID = value; }
            get { return _SSID; }
        }
    }
}
