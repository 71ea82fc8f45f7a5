/*
 * Holds a set of named text strings, such as an alert caption, button captions, field labels and
 * password prompts, plus a keyed tips table. Each property reads and writes its own backing field
 * directly, with no checks or conversion, so a text that was never assigned stays null. Nothing
 * links the fields to each other, and setting one never changes another.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_EMASUser
{
    public class XML_EMASUser
    {
        /// <summary>
        /// No constructor sets these backing fields, so every text starts as null and code that
        /// reads them must allow for that.
        /// </summary>
        private string alertCaptionText;
        private string queryButton;
        private string addButton;
        private string refreshButton;
        private string changeButton;
        private string deleteButton;
        private string useNameText;
        private string codeText;
        private string useRoleText;
        private string noteText;
        private string chooseText;
        private string confirmChangeCodeButton;
        private string changeCodeBar;
        private string initUserPasswordText;
        private string newUserPasswordText;
        private string confirmUserPasswordText;
        private string confirmCodeText;
        private string confirmAddUserButton;
        private string cancelAddButton;
        private string resumeButton;
        /// <summary>
        /// The tips table maps a key string to a text string; it stays null until the Tips setter
        /// supplies a dictionary, so lookups need a null check first.
        /// </summary>
        private Dictionary<string, string> tips;       

        /// <summary>
        /// The setter stores null or empty text unchanged, and the getter returns exactly the last
        /// value stored.
        /// </summary>
        public string AlertCaptionText
        {
            get { return alertCaptionText; }
            set { alertCaptionText = value; }
        }

        /// <summary>
        /// The query, add, refresh, change and delete captions that follow use the same pattern:
        /// each is a plain string that is stored and returned as given.
        /// </summary>
        public string QueryButton
        {
            get { return queryButton; }
            set { queryButton = value; }
        }

        public string AddButton
        {
            get { return addButton; }
            set { addButton = value; }
        }

        public string RefreshButton
        {
            get { return refreshButton; }
            set { refreshButton = value; }
        }

        public string ChangeButton
        {
            get { return changeButton; }
            set { changeButton = value; }
        }

        public string DeleteButton
        {
            get { return deleteButton; }
            set { deleteButton = value; }
        }

        public string UseNameText
        {
            get { return useNameText; }
            set { useNameText = value; }
        }

        public string CodeText
        {
            get { return codeText; }
            set { codeText = value; }
        }

        public string UseRoleText
        {
            get { return useRoleText; }
            set { useRoleText = value; }
        }

        public string NoteText
        {
            get { return noteText; }
            set { noteText = value; }
        }

        public string ChooseText
        {
            get { return chooseText; }
            set { chooseText = value; }
        }

        public string ConfirmChangeCodeButton
        {
            get { return confirmChangeCodeButton; }
            set { confirmChangeCodeButton = value; }
        }

        public string ChangeCodeBar
        {
            get { return changeCodeBar; }
            set { changeCodeBar = value; }
        }

        /// <summary>
        /// The initial, new and confirm password label texts are three separate strings, and this
        /// class checks none of them against the others.
        /// </summary>
        public string InitUserPasswordText
        {
            get { return initUserPasswordText; }
            set { initUserPasswordText = value; }
        }

        public string NewUserPasswordText
        {
            get { return newUserPasswordText; }
            set { newUserPasswordText = value; }
        }

        public string ConfirmUserPasswordText
        {
            get { return confirmUserPasswordText; }
            set { confirmUserPasswordText = value; }
        }

        public string ConfirmCodeText
        {
            get { return confirmCodeText; }
            set { confirmCodeText = value; }
        }

        public string ConfirmAddUserButton
        {
            get { return confirmAddUserButton; }
            set { confirmAddUserButton = value; }
        }

        public string CancelAddButton
        {
            get { return cancelAddButton; }
            set { cancelAddButton = value; }
        }

        /// <summary>
        /// The resume caption, like every other text here, is not trimmed or checked when it is
        /// set.
        /// </summary>
        public string ResumeButton
        {
            get { return resumeButton; }
            set { resumeButton = value; }
        }

        /// <summary>
        /// The setter keeps the caller's dictionary reference instead of a copy, so later edits
        /// made through either reference show in both; assigning null clears the table.
        /// </summary>
        public Dictionary<string, string> Tips
        {
            get { return tips; }
            set { tips = value; }
        }
    }
}
