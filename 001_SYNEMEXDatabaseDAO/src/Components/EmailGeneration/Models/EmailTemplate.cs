using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.EmailGeneration.Models
{
    /// <summary>
    /// Stored in the EmailTemplates table created by the Add_EmailGeneration_Models migration;
    /// From and EnableCcAddresses are added by later migrations.
    /// </summary>
    [Table("EmailTemplates")]
    public class EmailTemplate
    {
        public Guid Id { get; set; }
        public Guid? OrgId { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
        public DateTime LastUpdated { get; set; }
        public bool SystemDefault { get; set; }
        public string TemplateTypeShortCode { get; set; }
        public string From { get; set; }
        public bool EnableCcAddresses { get; set; }
    }
}
