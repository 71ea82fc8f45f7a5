/*
 * Holds a user's details as plain values: each property reads and writes its own private field
 * directly, with no checks, so a new User has null strings, null numbers and a false User_Priority
 * until they are set.
 */
using System;

namespace Model
{
    public class User
    {
        private string _user_name;
        private string _user_address;
        /// <summary>
        /// Nullable&lt;int&gt; lets this value stay null to mean nothing was set, unlike a plain
        /// int, which would default to 0.
        /// </summary>
        private Nullable<int> _user_informition;
        private Nullable<int> _user_tel;
        private string _user_email;
        private string _user_code;
        /// <summary>
        /// Stays false when the parameterless constructor is used.
        /// </summary>
        private bool _user_priority;
        public User()
        { }
        public string User_Name
        {
            set { _user_name = value; }
            get { return _user_name; }
        }
        public string User_Address
        {
            set { _user_address = value; }
            get { return _user_address; }
        }
        public Nullable<int> User_Informition
        {
            set { _user_informition = value; }
            get { return _user_informition; }
        }
        public Nullable<int> User_Tel
        {
            set { _user_tel = value; }
            get { return _user_tel; }
        }
        public string User_Email
        {
            set { _user_email = value; }
            get { return _user_email; }
        }
        public string User_Code
        {
            set { _user_code = value; }
            get { return _user_code; }
        }
        public bool User_Priority
        {
            set { _user_priority = value; }
            get { return _user_priority; }
        }

    }
}
