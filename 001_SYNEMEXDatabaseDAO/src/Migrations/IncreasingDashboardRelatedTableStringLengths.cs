namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class IncreasingDashboardRelatedTableStringLengths : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(IncreasingDashboardRelatedTableStringLengths));
        
        string IMigrationMetadata.Id
        {
            get { return "201507010751176_IncreasingDashboardRelatedTableStringLengths"; }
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
            AlterColumn("dbo.ef_Dashboard", "Description", c => c.String(nullable: false, maxLength: 1000));
            AlterColumn("dbo.ef_Dashboard", "Name", c => c.String(nullable: false, maxLength: 256));
            AlterColumn("dbo.ef_Interaction", "Prompt", c => c.String(nullable: false, maxLength: 1000));
            AlterColumn("dbo.ef_Interaction", "Title", c => c.String(nullable: false, maxLength: 100));
            AlterColumn("dbo.ef_InteractionOption", "OptionData", c => c.String());
            AlterColumn("dbo.ef_InteractionOption", "OptionText", c => c.String(maxLength: 500));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.ef_InteractionOption", "OptionText", c => c.String(maxLength: 500, unicode: false));
            AlterColumn("dbo.ef_InteractionOption", "OptionData", c => c.String(maxLength: 8000, unicode: false));
            AlterColumn("dbo.ef_Interaction", "Title", c => c.String(nullable: false, maxLength: 100, unicode: false));
            AlterColumn("dbo.ef_Interaction", "Prompt", c => c.String(nullable: false, maxLength: 1000, unicode: false));
            AlterColumn("dbo.ef_Dashboard", "Name", c => c.String(nullable: false, maxLength: 75, unicode: false));
            AlterColumn("dbo.ef_Dashboard", "Description", c => c.String(nullable: false, maxLength: 1000, unicode: false));
        }
    }
}
