using System;
using System.Data.Entity.ModelConfiguration;
using SYNEMEX.JALNEBEX.ItemBank.Domain;

namespace SYNEMEX.JALNEBEX.ItemBank.Dao.DataMappings
{
    public partial class ItemAttributeMap : EntityTypeConfiguration<ItemAttribute>
    {
        /// <summary>
        /// Must agree with the ItemAttribute table. The key is the Id column (NoCompositeKeys), and Data is
        /// limited to 255 non-Unicode characters.
        /// </summary>
        public ItemAttributeMap()
        {
            // Primary Key
            HasKey(t => t.Id);

            // Properties
            Property(t => t.Data)
                .IsUnicode(false)
                .HasMaxLength(255);

            // Table & Column Mappings
            ToTable("ItemAttribute");
            Property(t => t.ItemId).HasColumnName("ItemId");
            Property(t => t.AttributeId).HasColumnName("AttributeId");
            Property(t => t.Data).HasColumnName("Data");

            // Relationships
            HasRequired(t => t.Attribute)
                .WithMany(t => t.ItemAttributes)
                .HasForeignKey(t => t.AttributeId);
            // Both relationships are required, so an ItemAttribute row cannot exist without its
            // Item and Attribute.
            HasRequired(t => t.Item)
                .WithMany(t => t.Attributes)
                .HasForeignKey(t => t.ItemId);
        }
    }
}
