/*
 * Looks up branding by shortcode through ProductDao, against a context whose queries are answered
 * by NoServer from a prepared DataTable. It then checks two things: the logo comes back with no
 * image data, and a later SaveChanges sends no UPDATE command.
 */
using System;
using System.Data;
using Backend.Net48.Tests.Database;
using SYNEMEX.JALNEBEX.MobileServices.Dao;
using Xunit;

namespace Backend.Net48.Tests.MobileServices
{
    /// <summary>
    /// ProductDao over a MobileServicesContext with no server: see NoServer.
    /// </summary>
    [Collection("SYNEMEXContext")]
    public class ProductDaoTests
    {
        [Fact]
        public void BrandingLookupThenSaveLeavesTheStoredLogoImage()
        {
            // A null initializer stops Entity Framework from running database initialization for
            // this context, which would otherwise send commands of its own.
            System.Data.Entity.Database.SetInitializer<MobileServicesContext>(null);
            var rows = new DataTable();
            // Every column is typed object, so the single row can hold Guids, strings, a byte
            // array, nulls and integers side by side.
            foreach (var column in new[] { "C1", "Id", "Shortcode", "Name", "Description", "Id1", "Title", "Website", "Bio", "Id2", "Image", "ImageName", "Width", "Height" })
            {
                rows.Columns.Add(column, typeof(object));
            }
            // The stored Image holds two bytes, yet the lookup is expected to return a null Image,
            // and saving afterwards must not write that null back as an UPDATE.
            rows.Rows.Add(1, Guid.NewGuid(), "abc", "Product", null, Guid.NewGuid(), "Title", null, null, Guid.NewGuid(), new byte[] { 1, 2 }, "logo.png", 10, 10);

            using (var server = new NoServer { Context = typeof(MobileServicesContext), Rows = rows })
            using (var context = new MobileServicesContext())
            {
                Assert.Null(new ProductDao(null, context).GetBranding("abc").Logo.Image);
                context.SaveChanges();
                Assert.DoesNotContain(server.Commands, c => c.Contains("UPDATE"));
            }
        }
    }
}
