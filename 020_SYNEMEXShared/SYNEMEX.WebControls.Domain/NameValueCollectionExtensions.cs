using System.Collections.Specialized;

namespace SYNEMEX.WebControls.Domain
{
    /// <summary>
    /// Reads string values from query strings, forms and app settings.
    /// </summary>
    public static class NameValueCollectionExtensions
    {
        /// <summary>
        /// The value under the key, or null when the key is absent.
        /// </summary>
        public static string GetString(this NameValueCollection collection, string key)
        {
            return collection.GetString(key, null);
        }

        /// <summary>
        /// The value under the key, or defaultValue when the key is absent.
        /// </summary>
        public static string GetString(this NameValueCollection collection, string key, string defaultValue)
        {
            return collection[key] ?? defaultValue;
        }
    }
}
