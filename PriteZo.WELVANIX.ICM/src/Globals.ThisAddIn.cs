namespace PriteZo.WELVANIX.ICM
{
    /// <summary>
    /// The add-in's globals, as VSTO generates them for every add-in (the first commit holds
    /// none for ICM): the running ThisAddIn and the host's factory, each set once.
    /// </summary>
    internal sealed partial class Globals
    {
        private static ThisAddIn _ThisAddIn;
        private static Microsoft.Office.Tools.Word.ApplicationFactory _factory;

        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn
        {
            get { return _ThisAddIn; }
            set
            {
                if (_ThisAddIn != null)
                {
                    throw new System.NotSupportedException();
                }
                _ThisAddIn = value;
            }
        }

        internal static Microsoft.Office.Tools.Word.ApplicationFactory Factory
        {
            get { return _factory; }
            set
            {
                if (_factory != null)
                {
                    throw new System.NotSupportedException();
                }
                _factory = value;
            }
        }
    }
}
