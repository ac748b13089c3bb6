using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.EmailGeneration.Models
{
    /// <summary>
    /// Stored in the Tokens table. Key and Tip have no length limit here, so convention sizes
    /// apply.
    /// </summary>
    [Table("Tokens")]
    public class Token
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
        /// The Tip
        /// </summary>
        public string Tip { get; set; }

    }
}
