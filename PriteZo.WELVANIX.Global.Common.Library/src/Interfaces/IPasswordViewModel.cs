/*
 * View model contract made of string properties for URL, login, current, new and verify passwords
 * and status, plus an Initialize step.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    public interface IPasswordViewModel
    {
        string Url { get; set; }
        string Login { get; set; }
        string NewPassword { get; set; }
        string Password { get; set; }
        string Status { get; set; }
        string VerifyPassword { get; set; }
        void Initialize();
    }
}
