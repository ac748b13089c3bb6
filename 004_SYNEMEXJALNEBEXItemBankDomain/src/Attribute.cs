/*
 * Defines the stored shape of an item attribute: a short Id, a required Name and optional
 * Description capped by ValidationConstants, a ReadOnly flag, audit stamps, and three navigation
 * collections linking the attribute to its options, item types and item values.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SYNEMEX.JALNEBEX.ItemBank.Domain.Validation;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    /// <summary>
    /// An attribute items can carry (table Attribute), with its drop-down options.
    /// </summary>
    public class Attribute
    {
        /// <summary>
        /// Starts all three collections empty instead of null, so options or links can be added to
        /// a new attribute straight away and loops over them never meet null.
        /// </summary>
        public Attribute()
        {
            Options = new List<AttributeOption>();
            ItemTypeAttributes = new List<ItemTypeAttribute>();
            ItemAttributes = new List<ItemAttribute>();
        }

        public short Id { get; set; }
        [Required, MaxLength(ValidationConstants.NameMaxLength)]
        public string Name { get; set; }
        [MaxLength(ValidationConstants.DescriptionMaxLength)]
        public string Description { get; set; }
        public bool ReadOnly { get; set; }

        public System.DateTimeOffset CreatedDate { get; set; }
        public System.Guid CreatorId { get; set; }
        public System.Guid CreatorOrgId { get; set; }
        public System.DateTimeOffset UpdatedDate { get; set; }
        public System.Guid UpdatorId { get; set; }
        public System.Guid UpdatorOrgId { get; set; }
        public System.Guid? DeletorId { get; set; }
        public System.Guid? DeletorOrgId { get; set; }

        public virtual ICollection<AttributeOption> Options { get; set; }
        public virtual ICollection<ItemTypeAttribute> ItemTypeAttributes { get; set; }
        public virtual ICollection<ItemAttribute> ItemAttributes { get; set; }
    }
}
