using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Models
{
    /// <summary>
    /// A product the mobile app connects to, found by its short code; table dbo.Products.
    /// </summary>
    public class Product
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public string Shortcode { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public virtual Branding Branding { get; set; }
    }
}
