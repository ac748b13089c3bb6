using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.FrameworkManager.Models
{
    /// <summary>
    /// Colour used for a level when no other colour is set; nothing here enforces one row per
    /// level.
    /// </summary>
    [Table("DefaultLevelColours")]
    public class DefaultLevelColour
    {
        #region Model Properties

        /// <summary>
        /// Nullable so a new row can be built before its key is set.
        /// </summary>
        public Guid? Id { get; set; }

        /// <summary>
        /// Level
        /// <para>Level to be used with <see cref="HexColour"/></para>
        /// </summary>
        [Required]
        public int Level { get; set; }

        /// <summary>
        /// HexColour
        /// <para>Colour to be used with <see cref="Level"/></para>
        /// </summary>
        [Required]
        public string HexColour { get; set; }

        #endregion
    }
}
