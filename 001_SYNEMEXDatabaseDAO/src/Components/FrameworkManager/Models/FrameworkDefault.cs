using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.FrameworkManager.Models
{

    /// <summary>
    /// Default level and text pairs for competency levels.
    /// </summary>
    [Table("FrameworkDefaults")]
    public class FrameworkDefault
    {
        #region Model Properties

        /// <summary>
        /// Id
        /// <para>Unique identifier for a specific <seealso cref="FrameworkDefault"/></para>
        /// </summary>
        public Guid? Id { get; set; }

        /// <summary>
        /// Level
        /// <para>Minimum required level for the defined skill in <see cref="Text"/></para>
        /// </summary>
        [Required]
        public int Level { get; set; }
        
        /// <summary>
        /// Original Skill text
        /// <para>		Description of skills required to be defined as this level.</para>
        /// </summary>
        [StringLength(800)]
        public string Text { get; set; }

        #endregion

    }
}
