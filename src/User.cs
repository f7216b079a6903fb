/*
 * Turns the key server's user list text into User objects, one per line of the form 'name','Y'. It
 * also offers name lists built from those users. The static GetUserNames fetches the list from the
 * key server interface instead of parsing text given by the caller.
 */
using System;
using System.Collections.Generic;

namespace uk.co.RenbeFen
{
    public class UserList : List<User>
    {
        public UserList()
        { }
        public UserList(string data)
        {
            // Lines that do not split into exactly two comma fields give no user and are skipped.
            string[] lines = data.Split('\n');
            foreach (string line in lines)
            {
                User user = User.FromKeyServerData(line);
                if (user != null)
                    Add(user);
            }
        }
        public List<string> GetUserNames()
        {
            List<string> usernames = new List<string>();
            foreach (User user in this)
            {
                // Keeps each name once, in the order it is first met.
                if (!usernames.Contains(user.UserName))
                    usernames.Add(user.UserName);
            }
            return usernames;
        }
        public List<string> ToList()
        {
            List<string> usernames = new List<string>();
            // Unlike GetUserNames, keeps duplicate names.
            foreach (User user in this)            
                usernames.Add(user.UserName);
            return usernames;
        }
        public static UserList GetUserNames(bool IncludeBlank)
        {
            return KeyServerInterface.GetUserList(IncludeBlank);
        }
    }

    public class User
    {
        private string _UserName = string.Empty;
        private bool _Group = false;
        private bool _Selected = false;

        public User() { }
        public static User FromKeyServerData(string data)
        {
            User user = null;

            // A line with a comma inside the name splits into more than two fields and is
            // rejected.
            string[] r = data.Split(',');
            if (r.Length == 2)
            {
                user = new User();
                user.UserName = r[0].Replace("'", "");
                // Quotes and a trailing carriage return are removed before comparing. Group is set
                // only for Y in either case, and any other value leaves it false.
                if (r[1].Replace("'", "").Replace("\r", "").ToUpper() == "Y")
                    user.Group = true;
            }

            return user;
        }

        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
            }
        }
        public bool Group
        {
            get
            {
                return _Group;
            }
            set
            {
                _Group = value;
            }
        }
        public bool Selected
        {
            get
            {
                return _Selected;
            }
            set
            {
                _Selected = value;
            }
        }
    } 
}
