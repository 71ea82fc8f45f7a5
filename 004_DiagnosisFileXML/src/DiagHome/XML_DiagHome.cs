/*
 * Holds the home-screen configuration values as plain get/set properties over private fields, with
 * no validation or change notification. parse_XML_ConfigForm fills DiaghomeConfigButton,
 * DiagCenterButton, DiagWechat and Tips. Every other property keeps its default null until some
 * caller assigns it.
 */
using System;
using System.Collections.Generic;

namespace DiagnosisFile_XML.DiagHome
{
    /// <summary>
    /// No constructor sets any field, so every string starts null and readers must handle null for
    /// any property that was not assigned.
    /// </summary>
    public class XML_DiagHome
    {
        private string adapterTypeText;

        public string AdapterTypeText
        {
            get { return adapterTypeText; }
            set { adapterTypeText = value; }
        }

        private string adapterTypeRemindText;

        public string AdapterTypeRemindText
        {
            get { return adapterTypeRemindText; }
            set { adapterTypeRemindText = value; }
        }

        private string adapterRegisterText;

        public string AdapterRegisterText
        {
            get { return adapterRegisterText; }
            set { adapterRegisterText = value; }
        }

        private string adapterRegisterRemindText;

        public string AdapterRegisterRemindText
        {
            get { return adapterRegisterRemindText; }
            set { adapterRegisterRemindText = value; }
        }

        private string configButton;

        public string ConfigButton
        {
            get { return configButton; }
            set { configButton = value; }
        }

        private string registerButton;

        public string RegisterButton
        {
            get { return registerButton; }
            set { registerButton = value; }
        }

        private string upgradeButton;

        public string UpgradeButton
        {
            get { return upgradeButton; }
            set { upgradeButton = value; }
        }

        /// <summary>
        /// This property, DiagCenterButton and DiagWechat are copied from elements of the same
        /// names under Function/SystemConfiguration.
        /// </summary>
        private string diaghomeConfigButton;

        public string DiaghomeConfigButton
        {
            get { return diaghomeConfigButton; }
            set { diaghomeConfigButton = value; }
        }

        private string diagCenterButton;

        public string DiagCenterButton
        {
            get { return diagCenterButton; }
            set { diagCenterButton = value; }
        }
        private string diagWechat;

        public string DiagWechat
        {
            get { return diagWechat; }
            set { diagWechat = value; }
        }

        private string subfuncSurport;

        public string SubfuncSurport
        {
            get { return subfuncSurport; }
            set { subfuncSurport = value; }
        }
        
        /// <summary>
        /// Maps each tip's key attribute to its text. It is null until assigned, and
        /// parse_XML_ConfigForm assigns a new dictionary before adding entries.
        /// </summary>
        private Dictionary<String, String> tips;

        public Dictionary<String, String> Tips
        {
            get { return tips; }
            set { tips = value; }
        }

        /// <summary>
        /// Each inner list is a group of strings. The class never creates the outer list, so it
        /// stays null until assigned.
        /// </summary>
        private List<List<string>> hardwares;

        public List<List<string>> Hardwares
        {
            get { return hardwares; }
            set { hardwares = value; }
        }
    }
}
