namespace SYNEMEX.JALNEBEX.EventManager.Dao.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class SessionAttendance_Passed_Bool_Property_added : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SessionAttendance_Passed_Bool_Property_added));
        
        public override void Up()
        {
            AddColumn("dbo.SessionAttendances", "Passed", c => c.Boolean());
        }
        
        public override void Down()
        {
            DropColumn("dbo.SessionAttendances", "Passed");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201504071548201_SessionAttendance_Passed_Bool_Property_added"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
