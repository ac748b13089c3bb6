/*
 * Entity Framework context that exposes the item bank entities as queryable, saveable sets. While
 * the model is built, the code keeps table names singular and applies a separate mapping class for
 * the ItemAttribute entity.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using SYNEMEX.JALNEBEX.ItemBank.Domain;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace SYNEMEX.JALNEBEX.ItemBank.Dao
{
    public class ItemBankContext : DbContext
    {
        public DbSet<Item> Items { get; set; }
        /// <summary>
        /// Qualified as Domain.Attribute because, with both System and the Domain namespace
        /// imported, a bare Attribute would be ambiguous with System.Attribute.
        /// </summary>
        public DbSet<Domain.Attribute> Attributes { get; set; }
        public DbSet<ItemAttribute> ItemAttributes { get; set; }
        public DbSet<ItemFramework> ItemFrameworks { get; set; }
        public DbSet<ItemTag> ItemTags { get; set; }
        public DbSet<ItemType> ItemTypes { get; set; }
        public DbSet<ItemVersion> ItemVersions { get; set; }
        public DbSet<ItemTypeAttribute> ItemTypeAttributes { get; set; }
        public DbSet<AttributeOption> AttributeOptions { get; set; }
        public DbSet<AttributeOverlayMapping> AttributeOverlayMappings { get; set; }
        public DbSet<ItemTypeOverlayMapping> ItemTypeOverlayMappings { get; set; }
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Removing this convention maps Item to a table named Item rather than Items.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // Registered here so the ItemAttribute mapping is part of the model when it is built.
            modelBuilder.Configurations.Add(new DataMappings.ItemAttributeMap());
        }
    }
}
