namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class erUserGuid : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(erUserGuid));
        
        string IMigrationMetadata.Id
        {
            get { return "201611211359512_erUserGuid"; }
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
            AddColumn("dbo.ef_ResponseSearch", "UserGuid", c => c.String(maxLength: 36));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ef_ResponseSearch", "UserGuid");
        }
    }
}
