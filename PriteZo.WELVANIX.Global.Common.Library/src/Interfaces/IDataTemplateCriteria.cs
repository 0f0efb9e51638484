namespace PriteZo.WELVANIX.Global.Common.Library.Interfaces
{
    /// <summary>
    /// This is used in the database as the accepted values for configurations.fk_datatemplate_code 
    /// </summary>
    public interface IDataTemplateCriteria
    {
        /// <summary>
        /// Typically this is a database constant
        /// </summary>
        /// <returns></returns>
        string GetDataTemplateName();
    }
}
