/*
 * Immutable event carrying a user id, login and mail. All three are set once by the constructor
 * and exposed through get-only properties.
 */
using System;
using Newtonsoft.Json;

namespace Quanotra.Auth.Events
{
    public sealed class UserDuplicateRegistrationAttemptedEvent
    {
		public UserDuplicateRegistrationAttemptedEvent(Guid userId, string login, string mail)
        {
            this.UserId = userId;
            this.Login = login;
            this.Mail = mail;
        }

        public Guid UserId
        {
            get;
        }

        public string Login
        {
            get;
        }

        public string Mail
        {
            get;
        }
    }
}
