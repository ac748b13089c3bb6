using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.EmailGeneration.Models
{
    /// <summary>
    /// Stored in the EmailTemplateTypes table; templates refer to a type by its ShortCode.
    /// </summary>
    [Table("EmailTemplateTypes")]
    public class EmailTemplateType
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ShortCode { get; set; }
    }
}
