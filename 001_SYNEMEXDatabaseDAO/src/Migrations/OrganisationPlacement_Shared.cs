using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SYNEMEX.Database.DAO.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class OrganisationPlacement_Shared : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(OrganisationPlacement_Shared));
        
        string IMigrationMetadata.Id
        {
            get { return "202108231008268_OrganisationPlacement_Shared"; }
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
            AddColumn("dbo.ef_OrganisationPlacement", "Shared", c => c.Boolean(nullable: false));
           
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_OrganisationPlacement", "Shared");
            
        }
    }
}
