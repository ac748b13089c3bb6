namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed class AddVLETables2 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddVLETables2));
        
        public override void Up()
        {
            RenameTable(name: "dbo.ef_StructureUsers", newName: "ef_StructureUser");
        }
        
        public override void Down()
        {
            RenameTable(name: "dbo.ef_StructureUser", newName: "ef_StructureUsers");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201502101623022_AddVLETables2"; }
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
