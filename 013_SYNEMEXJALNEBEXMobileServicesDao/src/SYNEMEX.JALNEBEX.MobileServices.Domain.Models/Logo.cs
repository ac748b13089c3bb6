/*
 * Entity holding a logo image as raw bytes, with its name, width and height.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Models
{
    /// <summary>
    /// A product's logo image; table dbo.Logoes.
    /// </summary>
    public class Logo
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        /// <summary>
        /// The image data is kept in the entity itself rather than referenced by address.
        /// </summary>
        public byte[] Image { get; set; }

        public string ImageName { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }
    }
}
