namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class Action_identifier_column_increase : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Action_identifier_column_increase));
        
        string IMigrationMetadata.Id
        {
            get { return "201602111419317_Action_identifier_column_increase"; }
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
