/*
 * Names Unity's container-controlled lifetime, under which the container keeps one shared instance
 * per registration.
 */
using Microsoft.Practices.Unity;

namespace PriteZo.WELVANIX.Global.Common.Library.Entities
{
    public class Singleton : ContainerControlledLifetimeManager
    {
    }
}
