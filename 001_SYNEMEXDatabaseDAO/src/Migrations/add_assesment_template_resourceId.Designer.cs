namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class add_assesment_template_resourceId : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(add_assesment_template_resourceId));
        
        string IMigrationMetadata.Id
        {
            get { return "201708181201055_add_assesment_template_resourceId"; }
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
