/*
 * Holds the texts for the WIFI choose form: ten strings and a key-to-text map of tips, each behind
 * a property with no checks. Parse_XML_WIFIChooseForm fills it from the file and reads it back
 * when writing.
 */
using System;
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_WIFIChooseForm
{
    public class XML_WIFIChooseForm
    {
        string currentWIFI;//当前连接WIFI
        string signalStrength;//信号强度
        string diagsmartSSIDFlag;//Diagnostic标识符

        /// <summary>
        /// These stay null until set; the writer returns -1 if any of them is still null.
        /// </summary>
        string deviceConnectTitle;
        string signal;
        string alertCaptionText;

        string keepButton;
        string connectButton;
        string refreshButton;
        string cancelButton;

        Dictionary<string, string> tips;//提示
        public String CurrentWIFI { get => currentWIFI; set => currentWIFI = value; }

        public string SignalStrength { get => signalStrength; set => signalStrength = value; }
        public string DiagsmartSSIDFlag { get => diagsmartSSIDFlag; set => diagsmartSSIDFlag = value; }

        public string DeviceConnectTitle { get => deviceConnectTitle; set => deviceConnectTitle = value; }
        public string Signal { get => signal; set => signal = value; }
        public string AlertCaptionText { get => alertCaptionText; set => alertCaptionText = value; }

        public string KeepButton { get => keepButton; set => keepButton = value; }
        public string ConnectButton { get => connectButton; set => connectButton = value; }
        public string RefreshButton { get => refreshButton; set => refreshButton = value; }
        public string CancelButton { get => cancelButton; set => cancelButton = value; }
        /// <summary>
        /// The writer looks up every tip key in the file here, so the map must hold all of them.
        /// </summary>
        public Dictionary<string, string> Tips { get => tips; set => tips = value; }
    }
}
