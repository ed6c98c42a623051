/*
 * Immutable event with the same three fields, user id, login and mail, fixed at construction
 * through get-only properties.
 */
using System;
using Newtonsoft.Json;

namespace Quanotra.Auth.Events
{
	public sealed class UserRegisteredEvent
    {
		public UserRegisteredEvent(Guid userId, string login, string mail)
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
