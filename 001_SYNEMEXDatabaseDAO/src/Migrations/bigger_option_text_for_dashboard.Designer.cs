namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class bigger_option_text_for_dashboard : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(bigger_option_text_for_dashboard));
        
        string IMigrationMetadata.Id
        {
            get { return "201608051210413_bigger_option_text_for_dashboard"; }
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
