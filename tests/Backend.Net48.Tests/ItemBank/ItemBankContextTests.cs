/*
 * Builds ItemBankContext's model with no database through a nested subclass that repeats
 * DbContext's set registration by reflection. The tests then read the store model: the table
 * names, ItemAttribute's key and Data column, and the link columns on Item and ItemVersion.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Reflection;
using SYNEMEX.JALNEBEX.ItemBank.Dao;
using Xunit;

namespace Backend.Net48.Tests.ItemBank
{
    public class ItemBankContextTests
    {
        /// <summary>
        /// Builds the model as the context does (its sets, named as the properties, then its
        /// OnModelCreating), offline.
        /// </summary>
        private class OfflineItemBankContext : ItemBankContext
        {
            /// <summary>
            /// As a subclass it can call the protected OnModelCreating directly, with no reflection
            /// for that step.
            /// </summary>
            public DbModel BuildModel()
            {
                var builder = new DbModelBuilder();
                // Only DbSet<T> properties declared on ItemBankContext are registered, not
                // IDbSet<T>.
                foreach (var property in typeof(ItemBankContext).GetProperties()
                    .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
                {
                    // DbContext registers its sets through this internal, replaceable form.
                    var entity = typeof(DbModelBuilder).GetMethod("Entity", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(Type) }, null)
                        .Invoke(builder, new object[] { property.PropertyType.GetGenericArguments()[0] });
                    // Invoke returns the configuration as object, so its EntitySetName is set by
                    // reflection. This gives each set the property's name.
                    entity.GetType().GetProperty("EntitySetName").SetValue(entity, property.Name);
                }
                OnModelCreating(builder);
                // The "2008" token lets Build run without asking a server for its version.
                return builder.Build(new DbProviderInfo("System.Data.SqlClient", "2008"));
            }
        }

        [Fact]
        public void ModelBuildsWithSingularTablesAndTheItemAttributeMap()
        {
            // ToDictionary throws on a repeated table name, so this also requires every set to map
            // to a different table.
            var store = new OfflineItemBankContext().BuildModel().StoreModel.Container.EntitySets.ToDictionary(s => s.Table);

            // The table names are singular (Item, not Items) and are compared in sorted order.
            Assert.Equal(new[] { "Attribute", "AttributeOption", "AttributeOverlayMapping", "Item", "ItemAttribute", "ItemFramework",
                "ItemTag", "ItemType", "ItemTypeAttribute", "ItemTypeOverlayMapping", "ItemVersion" }, store.Keys.OrderBy(t => t));
            // ItemAttribute is keyed by its own Id alone, not by item and attribute together.
            Assert.Equal(new[] { "Id" }, store["ItemAttribute"].ElementType.KeyMembers.Select(m => m.Name));
            // Example: Data must be stored as varchar(255), a non-Unicode column of at most 255.
            var data = store["ItemAttribute"].ElementType.Properties["Data"];
            Assert.Equal("varchar", data.TypeName);
            Assert.Equal(255, data.MaxLength);
            Assert.Contains("CurrentVersionId", store["Item"].ElementType.Properties.Select(p => p.Name));
            Assert.Contains("ItemId", store["ItemVersion"].ElementType.Properties.Select(p => p.Name));
        }
    }
}
