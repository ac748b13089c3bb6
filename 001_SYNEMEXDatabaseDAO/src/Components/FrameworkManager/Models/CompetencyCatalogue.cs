using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.FrameworkManager.Models
{
    /// <summary>
    /// One colour per catalogue; nothing here stops two rows for the same catalogue.
    /// </summary>
    [Table("CompetencyCatalogues")]
    public class CompetencyCatalogue
    {
        #region Model Properties

        /// <summary>
        /// Id
        /// <para>Unique identifier for a specific <seealso cref="CompetencyCatalogue"/></para>
        /// </summary>
        public Guid? Id { get; set; }

        /// <summary>
        /// Catalogue Id
        /// <para>Catalogue Id this hex colour is used for</para>
        /// </summary>
        [Required]
        public Guid CatalogueId { get; set; }

        /// <summary>
        /// HexColour
        /// <para>Colour to be used with <see cref="CatalogueId"/></para>
        /// </summary>
        [Required]
        public string HexColour { get; set; }

        #endregion
    }
}
