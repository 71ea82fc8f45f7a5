/*
 * Plain holder for the ConnectForm section's texts: twelve strings and a key-to-text map of tips,
 * each behind a property that reads or writes its field with no checks. Parse_XML_ConnectForm
 * fills it from the file and reads it back when writing.
 */
using System;
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_ConnectForm
{
    public class XML_ConnectForm
    {
        string currentWIFI;//当前连接WIFI
        string signalStrength;//信号强度
        string diagsmartSSIDFlag;//Diagnostic标识符

        /// <summary>
        /// These display texts stay null until set; the writer fails with -1 if any of them is
        /// still null.
        /// </summary>
        string deviceConnectTitle;
        string connectInstructionTitle;
        string connectStateTitle;
        string connecting;

        string alertCaptionText;
        string operationArea;

        string adapterConnectButton;
        string ecuConnectButton;
        string disconnectButton;

        /// <summary>
        /// Null until assigned; the parser assigns a new dictionary, and the writer looks up every
        /// key found in the file, so this map must hold each of those keys.
        /// </summary>
        Dictionary<string, string> tips;//提示
        public String CurrentWIFI { get => currentWIFI; set => currentWIFI = value; }

        public string SignalStrength { get => signalStrength; set => signalStrength = value; }
        public string DiagsmartSSIDFlag { get => diagsmartSSIDFlag; set => diagsmartSSIDFlag = value; }

        public string DeviceConnectTitle { get => deviceConnectTitle; set => deviceConnectTitle = value; }
        public string ConnectInstructionTitle { get => connectInstructionTitle; set => connectInstructionTitle = value; }
        public string ConnectStateTitle { get => connectStateTitle; set => connectStateTitle = value; }
        public string Connecting { get => connecting; set => connecting = value; }

        public string AlertCaptionText { get => alertCaptionText; set => alertCaptionText = value; }
        public string OperationArea { get => operationArea; set => operationArea = value; }

        public string AdapterConnectButton { get => adapterConnectButton; set => adapterConnectButton = value; }
        public string ECUConnectButton { get => ecuConnectButton; set => ecuConnectButton = value; }
        public string DisconnectButton { get => disconnectButton; set => disconnectButton = value; }
        public Dictionary<string, string> Tips { get => tips; set => tips = value; }
    }
}
