using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Global.Common.Library.Extensions
{
    /// <summary>
    /// Extensions for types
    /// </summary>
    public static class TypeExtension
    {
        /// <summary>
        /// Get the name of the type passed
        /// </summary>
        /// <param name="type">the type to get name</param>
        /// <returns>the name of the passed type</returns>
        public static string GetName(this System.Type type)
        {
            return type.Name;
        }
        /// <summary>
        /// Get the name of the type passed with use case id if exists
        /// </summary>
        /// <param name="type">the type to get name</param>
        /// <returns>the name of the passed type with use id where existing</returns>
        public static string GetComponentInfo(this System.Type type)
        {
            // Inherited UseCase attributes count too; ButtonEventArgs gives
            // "020-020-010-030-070-040::ButtonEventArgs".
            UseCaseAttribute useCaseId = type.GetCustomAttributes(typeof(UseCaseAttribute), true).FirstOrDefault() as UseCaseAttribute;
            if (useCaseId == null) return type.Name;
            return useCaseId.UseCaseId + "::" + type.Name;
        }
        /// <summary>
        /// Get PropertyInfo for the specified object
        /// </summary>
        /// <param name="type">type to search</param>
        /// <param name="propertyName">Property Name to search for</param>
        /// <returns>PropertyInfo or null</returns>
        public static PropertyInfo GetPropertyInfoFor(this System.Type type, string propertyName)
        {
            // Only public properties match, compared by exact, case-sensitive name. Returns null
            // when none matches.
            return type.GetProperties().FirstOrDefault(p => p.Name == propertyName);
        }
        /// <summary>
        /// Get all properties for the specified object
        /// </summary>
        /// <param name="type">the type to return the properties from</param>
        /// <returns>IEnumerable of PropertyInfo's</returns>
        public static IEnumerable<PropertyInfo> GetProperties(this System.Type type)
        {
            // The instance method Type.GetProperties takes precedence over this extension, so the
            // call does not recurse.
            return type.GetProperties();
        }
        /// <summary>
        /// Get properyValue for the specified object and propertyName
        /// </summary>
        /// <param name="type">the type to return the properties from</param>
        /// <param name="obj">the instace of obj to return the property from</param>
        /// <param name="propertyName">string with the property name to return the value of</param>
        /// <returns>the value of the property on the obj specified</returns>
        public static object GetPropertyValueFor(this System.Type type, object obj, string propertyName)
        {
            // obj must be an instance of type, or null for static properties. Null is returned
            // both when the property is missing and when its value is null.
            PropertyInfo propInfo = type.GetProperties().FirstOrDefault(p => p.Name == propertyName);
            if(propInfo != null)
                return propInfo.GetValue(obj, null);
            return null;
        }
        public static object[] GetCustomAttributes<T>(this PropertyInfo propInfo, bool inherits) where T : System.Attribute
        {
            // Matches attributes of type T or derived types, including inherited ones.
            return propInfo.GetCustomAttributes(typeof(T), true).ToArray();
        }
    }
}
