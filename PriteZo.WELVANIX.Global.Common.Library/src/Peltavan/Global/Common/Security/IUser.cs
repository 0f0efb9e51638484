/*
 * Security contract holding a single Login, which IocContainer sets to "Container".
 */
namespace Peltavan.Global.Common.Security
{
    public interface IUser
    {
        string Login { get; set; }
    }
}
