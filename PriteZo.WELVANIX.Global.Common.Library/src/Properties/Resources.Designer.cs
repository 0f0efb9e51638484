namespace PriteZo.WELVANIX.Global.Common.Library.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (the images ExceptionManager shows).
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new global::System.Resources.ResourceManager("PriteZo.WELVANIX.Global.Common.Library.Properties.Resources", typeof(Resources).Assembly));

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap close_16x16 => (global::System.Drawing.Bitmap)ResourceManager.GetObject("close_16x16", Culture);

        internal static global::System.Drawing.Bitmap erroricon => (global::System.Drawing.Bitmap)ResourceManager.GetObject("erroricon", Culture);
    }
}
