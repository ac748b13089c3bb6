/*
 * Defines the stored shape of an item: a required name, an optional description and two image
 * strings with length caps, audit stamps, owner, catalog and company keys, and navigations to its
 * type, its versions, one current version and its attribute values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SYNEMEX.JALNEBEX.ItemBank.Domain.Validation;

namespace SYNEMEX.JALNEBEX.ItemBank.Domain
{
    /// <summary>
    /// An item of the item bank (table Item). Versions and CurrentVersion both point at
    /// ItemVersion, so Versions names its inverse.
    /// </summary>
    public class Item
    {
        /// <summary>
        /// Both collections start empty rather than null, so a new item can take versions and
        /// attribute values before it is saved.
        /// </summary>
        public Item()
        {
            Versions = new List<ItemVersion>();
            Attributes = new List<ItemAttribute>();
        }

        public int Id { get; set; }
        public short ItemTypeId { get; set; }
        [Required, MaxLength(ValidationConstants.NameMaxLength)]
        public string Name { get; set; }
        [MaxLength(ValidationConstants.DescriptionMaxLength)]
        public string Description { get; set; }
        /// <summary>
        /// The image length cap comes from ItemValidator, not from ValidationConstants like the
        /// name and description caps.
        /// </summary>
        [MaxLength(ItemValidator.ImageMaxLength)]
        public string DisplayImage { get; set; }
        [MaxLength(ItemValidator.ImageMaxLength)]
        public string HoverImage { get; set; }

        public DateTimeOffset CreatedDate { get; set; }
        public Guid CreatorId { get; set; }
        public Guid CreatorOrgId { get; set; }
        public DateTimeOffset UpdatedDate { get; set; }
        public Guid UpdatorId { get; set; }
        public Guid UpdatorOrgId { get; set; }
        public Guid? DeletorId { get; set; }
        public Guid? DeletorOrgId { get; set; }

        /// <summary>
        /// OwnerId and CompanyId may be null, while DisplayCatalogId is a plain int and always
        /// holds a value, 0 when unset.
        /// </summary>
        public int? OwnerId { get; set; }
        public int DisplayCatalogId { get; set; }
        public int? CompanyId { get; set; }

        /// <summary>
        /// Nullable, so an item can exist without a current version; CurrentVersion is the
        /// navigation for this key.
        /// </summary>
        public long? CurrentVersionId { get; set; }
        public virtual ItemVersion CurrentVersion { get; set; }

        public virtual ItemType Type { get; set; }
        [InverseProperty("Item")]
        public virtual ICollection<ItemVersion> Versions { get; set; }
        public virtual ICollection<ItemAttribute> Attributes { get; set; }
    }
}
