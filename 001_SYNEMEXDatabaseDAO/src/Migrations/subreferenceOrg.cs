using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SYNEMEX.Database.DAO.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class subreferenceOrg : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(subreferenceOrg));
        
        string IMigrationMetadata.Id
        {
            get { return "202104271212091_subreferenceOrg"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            AddColumn("dbo.ef_Organisation", "SubReference", c => c.String());
           
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_Organisation", "SubReference");
            
        }
    }
}
