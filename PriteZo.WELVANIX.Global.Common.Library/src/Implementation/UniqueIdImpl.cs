/*
 * Holds a settable Guid that stays Guid.Empty until a caller assigns one.
 */
using System;
using PriteZo.WELVANIX.Global.Common.Library.Interfaces;

namespace PriteZo.WELVANIX.Global.Common.Library.Implementation
{
    public class UniqueIdImpl : IUniqueId
    {


        public Guid UniqueId { get; set; }
    }
}
