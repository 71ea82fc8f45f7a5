/*
 * Gathers one event-setting file's parsed event, display, combo-box and no-comm lists, its tips
 * and its flags into one object. Every list and the Tips dictionary are created together with the
 * object, so callers can add to them directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using UILViewSupport.UILDiagSetting;

namespace DiagnosisFile_XML.XML_DiagEvent
{
    public class structXML_DiagEventSetting
    {
        public List<structXML_DiagEvent> diagEnventlist = new List<structXML_DiagEvent>();
        public List<structXML_DiagEventDisplay> diagDisplaylist = new List<structXML_DiagEventDisplay>();
        /// <summary>
        /// The display and input combo-box lists share one element type and differ only in which
        /// list an entry is placed in.
        /// </summary>
        public List<structXML_DiagEventComboxlist> diagDisplayComboxlist = new List<structXML_DiagEventComboxlist>();
        public List<structXML_DiagEventComboxlist> diagInputComboxlist = new List<structXML_DiagEventComboxlist>();
        public List<structXML_DiagEventNoComm> diagEnventlistNoComm = new List<structXML_DiagEventNoComm>();
        public Dictionary<String, String> Tips = new Dictionary<String, String>();
        public string enable = "";
        public string NocommitName = "";
    }
}
