namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class Additional_Report_ColumnNameChange : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Additional_Report_ColumnNameChange));
        
        string IMigrationMetadata.Id
        {
            get { return "201510231531354_Additional_Report_ColumnNameChange"; }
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
