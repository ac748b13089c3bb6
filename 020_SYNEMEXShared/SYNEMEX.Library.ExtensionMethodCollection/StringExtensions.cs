namespace SYNEMEX.Library.ExtensionMethodCollection
{
    public static class StringExtensions
    {
        /// <summary>
        /// The string read as a Guid, or null when it is not one.
        /// </summary>
        public static System.Guid? Guid(this string value)
        {
            System.Guid result;
            return System.Guid.TryParse(value, out result) ? result : (System.Guid?)null;
        }
    }
}
