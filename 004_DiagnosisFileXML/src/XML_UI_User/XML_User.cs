/*
 * Holds a set of string values plus one string-to-string dictionary, each kept in a private field
 * and exposed through a property with a plain getter and setter. No setter validates, trims or
 * copies its input: null is accepted and stored as is, and with no constructor or field
 * initializer every value stays null until assigned. The class has no behaviour of its own;
 * whatever code fills it decides where the values come from and how they are used.
 */
using System.Collections.Generic;

namespace DiagnosisFile_XML.XML_UI_User
{
    public class XML_User
    {
        /// <summary>
        /// One backing field per property below; none has an initializer, so a freshly created
        /// instance returns null from every getter until its property is set.
        /// </summary>
        private string userText;
        private string exist;
        private string authorityManagerText;
        private string authorityGeneralUserText;
        private string userManageText;
        private string operateAreaText;
        private string initUserPasswordText;
        private string newUserPasswordText;
        private string confirmUserPasswordText;
        private string useNameText;
        private string codeText;
        private string confirmCodeText;
        private string confirmManagerText;
        private string newCurrentLoginUseNameText;
        private string newCurrentLoginCodeText;
        private string currentLoginUseNameText;
        private string currentLoginUseLevelText;
        private string confirmChangeCodeButton;
        private string cancelPasswordButton;
        private string confirmAddUserButton;
        private string cancelAddButton;
        private string deleteUserButton;
        private string confirmChangeCurrentLoginButton;
        private string cancelChangeCurrentLoginButton;
        private string changeCurrentLoginButton;
        private string changeCodeBar;
        private string addUserBar;
        private string deleteUserBar;
        private string changeCurrentLoginUserBar;
        private string addUserImagePath;
        private string deleteUserImagePath;
        private string changePasswordImagePath;
        private string changeUserImagePath;
        /// <summary>
        /// Holds whatever dictionary reference was last passed to Tips; the setter stores that same
        /// object, so entries the caller later adds or removes through its own reference also show
        /// through Tips.
        /// </summary>
        private Dictionary<string, string> tips;

        /// <summary>
        /// The pattern used by every string property in this class: set writes the backing field
        /// unchanged, get returns it, and no change notification is raised, so anything showing the
        /// value must read it again after a reassignment.
        /// </summary>
        public string UserText
        {
            set 
            {
                userText = value; 
            }
            get 
            { 
                return userText; 
            }
        }

        /// <summary>
        /// Typed as string like its neighbours; nothing here converts or interprets the stored
        /// text, so any test on it is done by the caller on the returned string.
        /// </summary>
        public string Exist
        {
            set 
            { 
                exist = value; 
            }
            get 
            { 
                return exist; 
            }
        }

        /// <summary>
        /// This and AuthorityGeneralUserText are independent fields; setting one leaves the other
        /// untouched, and nothing keeps them distinct or non-empty.
        /// </summary>
        public string AuthorityManagerText
        {
            set 
            {
                authorityManagerText = value; 
            }
            get 
            { 
                return authorityManagerText; 
            }
        }

        public string AuthorityGeneralUserText
        {
            set 
            { 
                authorityGeneralUserText = value; 
            }
            get 
            { 
                return authorityGeneralUserText; 
            }
        }

        public string UserManageText
        {
            set 
            { 
                userManageText = value; 
            }
            get 
            { 
                return userManageText; 
            }
        }

        public string OperateAreaText
        {
            set 
            { 
                operateAreaText = value; 
            }
            get 
            { 
                return operateAreaText; 
            }
        }

        /// <summary>
        /// The three password-related texts here and the code texts further down are stored
        /// separately with no cross-checks; equal, empty or null strings are all accepted.
        /// </summary>
        public string InitUserPasswordText
        {
            set 
            { 
                initUserPasswordText = value; 
            }
            get 
            { 
                return initUserPasswordText; 
            }
        }

        public string NewUserPasswordText
        {
            set 
            { 
                newUserPasswordText = value; 
            }
            get 
            { 
                return newUserPasswordText; 
            }
        }

        public string ConfirmUserPasswordText
        {
            set 
            { 
                confirmUserPasswordText = value; 
            }
            get 
            { 
                return confirmUserPasswordText; 
            }
        }

        public string UseNameText
        {
            set 
            { 
                useNameText = value; 
            }
            get 
            { 
                return useNameText; 
            }
        }

        public string CodeText
        {
            set 
            { 
                codeText = value; 
            }
            get 
            { 
                return codeText; 
            }
        }

        public string ConfirmCodeText
        {
            set 
            { 
                confirmCodeText = value; 
            }
            get 
            { 
                return confirmCodeText; 
            }
        }

        public string ConfirmManagerText
        {
            set 
            { 
                confirmManagerText = value; 
            }
            get 
            { 
                return confirmManagerText; 
            }
        }

        public string NewCurrentLoginUseNameText
        {
            set 
            { 
                newCurrentLoginUseNameText = value; 
            }
            get 
            { 
                return newCurrentLoginUseNameText; 
            }
        }

        public string NewCurrentLoginCodeText
        {
            set 
            { 
                newCurrentLoginCodeText = value; 
            }
            get 
            { 
                return newCurrentLoginCodeText; 
            }
        }

        /// <summary>
        /// CurrentLoginUseNameText and CurrentLoginUseLevelText are independent of the
        /// NewCurrentLogin properties above; assigning one group does not copy into or clear the
        /// other.
        /// </summary>
        public string CurrentLoginUseNameText
        {
            set 
            { 
                currentLoginUseNameText = value; 
            }
            get 
            { 
                return currentLoginUseNameText; 
            }
        }

        public string CurrentLoginUseLevelText
        {
            set 
            { 
                currentLoginUseLevelText = value; 
            }
            get 
            { 
                return currentLoginUseLevelText; 
            }
        }

        /// <summary>
        /// The button properties from here through ChangeCurrentLoginButton store text exactly as
        /// given, leading or trailing whitespace included.
        /// </summary>
        public string ConfirmChangeCodeButton
        {
            set 
            { 
                confirmChangeCodeButton = value; 
            }
            get 
            { 
                return confirmChangeCodeButton; 
            }
        }

        public string CancelPasswordButton
        {
            set 
            { 
                cancelPasswordButton = value; 
            }
            get 
            { 
                return cancelPasswordButton; 
            }
        }

        public string ConfirmAddUserButton
        {
            set 
            { 
                confirmAddUserButton = value; 
            }
            get 
            { 
                return confirmAddUserButton; 
            }
        }

        public string CancelAddButton
        {
            set 
            { 
                cancelAddButton = value; 
            }
            get 
            { 
                return cancelAddButton; 
            }
        }

        public string DeleteUserButton
        {
            set 
            { 
                deleteUserButton = value; 
            }
            get 
            { 
                return deleteUserButton; 
            }
        }

        public string ConfirmChangeCurrentLoginButton
        {
            set 
            { 
                confirmChangeCurrentLoginButton = value; 
            }
            get 
            { 
                return confirmChangeCurrentLoginButton; 
            }
        }

        public string CancelChangeCurrentLoginButton
        {
            set 
            { 
                cancelChangeCurrentLoginButton = value; 
            }
            get 
            { 
                return cancelChangeCurrentLoginButton; 
            }
        }

        public string ChangeCurrentLoginButton
        {
            set 
            { 
                changeCurrentLoginButton = value; 
            }
            get 
            { 
                return changeCurrentLoginButton; 
            }
        }

        /// <summary>
        /// The four bar properties that follow use the same plain storage, with no link between a
        /// bar value and the button values above.
        /// </summary>
        public string ChangeCodeBar
        {
            set 
            { 
                changeCodeBar = value; 
            }
            get 
            { 
                return changeCodeBar; 
            }
        }

        public string AddUserBar
        {
            set 
            { 
                addUserBar = value; 
            }
            get 
            { 
                return addUserBar; 
            }
        }

        public string DeleteUserBar
        {
            set 
            { 
                deleteUserBar = value; 
            }
            get 
            { 
                return deleteUserBar; 
            }
        }

        public string ChangeCurrentLoginUserBar
        {
            set 
            { 
                changeCurrentLoginUserBar = value; 
            }
            get 
            { 
                return changeCurrentLoginUserBar; 
            }
        }

        /// <summary>
        /// The four image path properties hold strings only; nothing here checks that a file
        /// exists, resolves a relative path or loads an image, so a bad path shows up only in the
        /// code that uses it.
        /// </summary>
        public string AddUserImagePath
        {
            set 
            { 
                addUserImagePath = value; 
            }
            get 
            { 
                return addUserImagePath; 
            }
        }

        public string DeleteUserImagePath
        {
            set 
            { 
                deleteUserImagePath = value; 
            }
            get 
            { 
                return deleteUserImagePath; 
            }
        }

        public string ChangePasswordImagePath
        {
            set 
            { 
                changePasswordImagePath = value; 
            }
            get 
            { 
                return changePasswordImagePath; 
            }
        }

        public string ChangeUserImagePath
        {
            set 
            { 
                changeUserImagePath = value; 
            }
            get 
            { 
                return changeUserImagePath; 
            }
        }

        /// <summary>
        /// The getter returns the stored dictionary itself, not a copy, so callers can change
        /// entries in place. Before any assignment it returns null and indexing it throws
        /// NullReferenceException; once set, a key absent from the dictionary makes the indexer
        /// throw KeyNotFoundException, so TryGetValue suits lookups that may miss.
        /// </summary>
        public Dictionary<string, string> Tips
        {
            set 
            { 
                tips = value; 
            }
            get 
            {  
                return tips; 
            }
        }
    }
}
