/*
 * Extends UILDiagConfig_General with a list of child function entries and a group of ECU
 * introduction texts: title, picture and logo paths, content, left button, connect instruction and
 * VIN status. All are plain get/set properties without validation.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using VelmeFen.Redevelopment.BusinessLayer;

namespace UILViewSupport.UILDiagSetting
{
    public class UILDiagConfig_Controller:UILDiagConfig_General
    {
        /// <summary>
        /// Null until assigned; nothing in this class creates the list.
        /// </summary>
        private System.Collections.Generic.List<UILDiagConfig_Function> functions;

        public System.Collections.Generic.List<UILDiagConfig_Function> Functions
        {
            get { return functions; }
            set { functions = value; }
        }

        #region UILDiagConfig_EcuIntroduce

        /// <summary>
        /// This property has the same name as the base class's DemoModeEnable and hides it. Through
        /// a UILDiagConfig_General reference the base value is read, so the two can differ.
        /// </summary>
        private String demoModeEnable;

        public String DemoModeEnable
        {
            get { return demoModeEnable; }
            set { demoModeEnable = value; }
        }

        private String ecuIntroduceTitle;

        public String EcuIntroduceTitle
        {
            get { return ecuIntroduceTitle; }
            set { ecuIntroduceTitle = value; }
        }

        /// <summary>
        /// Picture and logo paths are kept as raw strings; nothing here checks that the files
        /// exist.
        /// </summary>
        private String ecuIntroduceProPicturePath;

        public String EcuIntroduceProPicturePath
        {
            get { return ecuIntroduceProPicturePath; }
            set { ecuIntroduceProPicturePath = value; }
        }

        private String ecuIntroduceContent;

        public String EcuIntroduceContent
        {
            get { return ecuIntroduceContent; }
            set { ecuIntroduceContent = value; }
        }

        private String ecuIntroduceLogoPath;

        public String EcuIntroduceLogoPath
        {
            get { return ecuIntroduceLogoPath; }
            set { ecuIntroduceLogoPath = value; }
        }

        private String ecuIntroduceContentPicturePath;

        public String EcuIntroduceContentPicturePath
        {
            get { return ecuIntroduceContentPicturePath; }
            set { ecuIntroduceContentPicturePath = value; }
        }

        private String ecuIntroduceLeftButton;

        public String EcuIntroduceLeftButton
        {
            get { return ecuIntroduceLeftButton; }
            set { ecuIntroduceLeftButton = value; }
        }
        private String ecuConnectInstruction;

        public String ECUConnectInstruction
        {
            get { return ecuConnectInstruction; }
            set { ecuConnectInstruction = value; }
        }

        /// <summary>
        /// Kept as free text; the class puts no constraint on its value.
        /// </summary>
        private String vinstatus;    

        public String Vinstatus
        {
            get { return vinstatus; }
            set { vinstatus = value; }
        }
        #endregion
    }
}
