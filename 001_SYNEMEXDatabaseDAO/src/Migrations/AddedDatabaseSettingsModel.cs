namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class AddedDatabaseSettingsModel : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddedDatabaseSettingsModel));
        
        string IMigrationMetadata.Id
        {
            get { return "201507091606345_AddedDatabaseSettingsModel"; }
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
            this.CreateTable(
                "dbo.ef_DashboardSetting",
                c => new
                    {
                        Id = c.Guid(nullable: false, identity: true),
                        DayVisible = c.Byte(nullable: false),
                        MonthVisible = c.Byte(nullable: false),
                        YearVisible = c.Int(nullable: false),
                        CreatedOn = c.DateTime(),
                        CreatedBy = c.Guid(),
                        LastModified = c.DateTime(),
                        LastModifiedBy = c.Guid(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            this.DropTable("dbo.ef_DashboardSetting");
        }
    }
}
