/*
 * Pairs dw_BlogPost.VisibleTo with dw_User.VisibleBlogPosts as one many-to-many relationship, kept
 * in the join table named below, with its column names left to convention.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration;
using System.Data.Entity.ModelConfiguration.Configuration;

namespace SYNEMEX.Database.DAO.Models.Datawarehouse.Mapping
{
    public class dw_BlogPostMap : EntityTypeConfiguration<dw_BlogPost>
    {
        public dw_BlogPostMap()
        {
            HasMany(a => a.VisibleTo)
            .WithMany(a => a.VisibleBlogPosts)
            .Map(m =>
            {
                m.ToTable("ef_dw_BlogPostsVisibleToUsers");
            });

        }
    }
}
