namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Models
{
    /// <summary>
    /// One localised content section, as sent to the app.
    /// </summary>
    public class TerminologySection
    {
        public string id { get; set; }

        public string name { get; set; }

        public string title { get; set; }

        public string localCode { get; set; }

        public string contentType { get; set; }

        public string contentValue { get; set; }

        public string userInteractionType { get; set; }
    }
}
