/*
 * FrameworkStyle entity storing a font family and font size in the FrameworkStyles table.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.Database.DAO.Components.FrameworkManager.Models
{
    [Table("FrameworkStyles")]
    public class FrameworkStyle
    {
        #region Model Properties

        /// <summary>
        /// Id
        /// <para>Unique identifier for a specific <seealso cref="FrameworkStyle"/></para>
        /// </summary>
        public Guid? Id { get; set; }

        /// <summary>
        /// Both font fields are required. FontSize is a string, so its unit and format are whatever
        /// the caller stores.
        /// </summary>
        [Required]
        public string FontFamily { get; set; }

        [Required]
        public string FontSize { get; set; }

        #endregion
    }
}
