namespace SYNEMEX.Web.UI.WebControls
{
    /// <summary>
    /// A name and value handed to an embedded Flash movie (as a parameter or a variable).
    /// </summary>
    public abstract class SwfObjectInput
    {
        protected SwfObjectInput() { }

        protected SwfObjectInput(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }
    }
}
