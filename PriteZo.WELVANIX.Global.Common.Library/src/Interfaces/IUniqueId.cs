/*
 * Holds a Guid; IocContainer uses it to tag each container.
 */
namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    using System;

    public interface IUniqueId
    {
        Guid UniqueId { get; set; }
    }
}
