using System;

namespace ObsaVex
{
    public class UserManager
    {
        private static readonly UserManager instance = new UserManager();

        public static UserManager get()
        {
            return instance;
        }

        /// <summary>
        /// The user logged in on this machine.
        /// </summary>
        public string localUserId = Environment.UserName;
    }
}
