/*
 * Carries sign-in details as plain strings: domain, login, password and Spn.
 */
using System;
namespace PriteZo.WELVANIX.Global.Common.Library.Events
{
    public class LoginEventArgs : EventArgs
    {
        public string Domain { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string Spn { get; set; }
    }
}
