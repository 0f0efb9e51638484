namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>The add-in's name, version and log file, as the export reports them.</summary>
    public class AddInModel
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public string LogFolderPath { get; set; }
    }
}
