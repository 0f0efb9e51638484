namespace PriteZo.WELVANIX.ICM.Model
{
    /// <summary>A link of the ribbon's Useful Links menu.</summary>
    public class UsefulLink
    {
        public string LinkTitle { get; set; }
        public int DisplayOrder { get; set; }
        public string LinkURL { get; set; }
        public string LinkIcon { get; set; }
    }
}
