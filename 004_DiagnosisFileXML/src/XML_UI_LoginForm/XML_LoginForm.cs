/*
 * Holds the login screen's captions, image and icon paths, button labels and tips as plain
 * settable strings, plus a dictionary of tip texts keyed by name. Nothing in this class loads,
 * checks or saves the values.
 */
namespace DiagnosisFile_XML.XML_UI_LoginForm
{
    /*************登录界面*************/
    public class XML_LoginForm
    {
        /// <summary>
        /// Each auto-property has its own compiler-made storage, separate from the like-named
        /// lowercase private field below. Setting Chinesename therefore leaves chinesename as it
        /// was, and the same holds for every auto-property in this class.
        /// </summary>
        public string Chinesename { get; set; }
        public string Version { get; set; }
        public string LogoPath { get; set; }
        public string Copyright { get; set; }
        public string Icon { get; set; }
        public string UserNameText { get; set; }
        public string UserPasswordText { get; set; }
        public string Language { get; set; }
        public string LoginButton { get; set; }
        public string CancelButton { get; set; }
        public string Company1 { get; set; }
        public string Company2 { get; set; }
        /// <summary>
        /// Stays null until a caller assigns a dictionary, so readers must create or check it
        /// before adding or looking up keys.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> Tips { get; set; }

        private string chinesename;
        private string version;
        private string logoPath;
        private string copyright;
        private string icon;

        private string userNameText;
        private string userPasswordText;
        private string language;
        private string loginButton;
        private string cancelButton;
        private string company1;
        private string company2;
        private System.Collections.Generic.Dictionary<string, string> tips;

        /// <summary>
        /// These four and FindMima are auto-properties too, so they do not read or write
        /// recoverytext, registertext, online, offline or findMima.
        /// </summary>
        public string Recoverytext { get; set; }
        public string Registertext { get; set; }
        public string Online { get; set; }
        public string Offline { get; set; }

        public string FindMima { get; set; }
        private string recoverytext;
        private string registertext;
        private string online;
        private string offline;
        private string findMima;
        /// <summary>
        /// The caseN fields are public and are also exposed through the CaseN properties below.
        /// Writing either the field or its property changes the same string.
        /// </summary>
        public string case1;
        public string case2;
        public string case3;
        public string case4;
        public string case5;
        public string case6;
        public string case7;
        public string case8;
        public string case9;
        public string case10;
        public string case11;
        public string case12;
        public string case13;
        public string case15;

        /// <summary>
        /// Each CaseN property reads and writes its lowercase field directly, with no check, so
        /// null and empty values pass through unchanged.
        /// </summary>
        public string Case1 { get { return case1; } set { case1 = value; } }
        public string Case2 { get { return case2; } set { case2 = value; } }
        public string Case3 { get { return case3; } set { case3 = value; } }
        public string Case4 { get { return case4; } set { case4 = value; } }
        public string Case5 { get { return case5; } set { case5 = value; } }
        public string Case6 { get { return case6; } set { case6 = value; } }
        public string Case7 { get { return case7; } set { case7 = value; } }
        public string Case8 { get { return case8; } set { case8 = value; } }
        public string Case9 { get { return case9; } set { case9 = value; } }
        public string Case10 { get { return case10; } set { case10 = value; } }
        public string Case11 { get { return case11; } set { case11 = value; } }
        public string Case12 { get { return case12; } set { case12 = value; } }
        public string Case13 { get { return case13; } set { case13 = value; } }
        public string Case15 { get { return case15; } set { case15 = value; } }
    }

}
