namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class create_statements : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(create_statements));
        
        string IMigrationMetadata.Id
        {
            get { return "201605091607339_create_statements"; }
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
