using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.EmailGeneration.Models
{
    /// <summary>
    /// Stored in the PreviewDataTokens table. Key and Value have no length limit here, so
    /// convention sizes apply.
    /// </summary>
    [Table("PreviewDataTokens")]
    public class PreviewDataToken
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// The Key
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// The Value
        /// </summary>
        public string Value { get; set; }
    }
}
