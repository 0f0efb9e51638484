/*
 * A command factory whose resolved objects receive the sender and event arguments stored by
 * SetEventArgs, passed to their Initialize method.
 */
using System;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Password
{
    #region USING DIRECTIVES

    using Microsoft.Practices.Unity;
    using PriteZo.WELVANIX.Global.Common.Library.Commands;
    using PriteZo.WELVANIX.Global.Common.Library.Interfaces;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Base;
    using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;

    #endregion USING DIRECTIVES

    public class PasswordFactory : CommandFactory
    {
        protected override T GetConcrete<T>()
        {
            var result = Container.Resolve<T>();

            // Types that do not implement IInitialize are returned as resolved, uninitialized.
            if ((result as IInitialize) != null)
            {
                (result as IInitialize).Initialize(EventSender, EventArgs);
            }

            return result;
        }

        /// <summary>
        /// Call before resolving; otherwise Initialize receives whatever pair was stored last.
        /// </summary>
        public void SetEventArgs(object sender, EventArgs e)
        {
            EventSender = sender;
            EventArgs = e;
        }
    }
}
