using Peltavan.Global.Common.Security;

namespace PriteZo.WELVANIX.Global.Common.Library.Security
{
    /// <summary>
    /// The IUser IocContainer registers by default; it only holds the login name.
    /// </summary>
    public class DefaultUser : IUser
    {
        public string Login { get; set; }
    }
}
