using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Models
{
    /// <summary>
    /// How the mobile app shows a product (title, website, text, logo); table dbo.Brandings.
    /// </summary>
    public class Branding
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Guid Id { get; set; }

        public string Title { get; set; }

        public string Website { get; set; }

        public string Bio { get; set; }

        public virtual Logo Logo { get; set; }
    }
}
