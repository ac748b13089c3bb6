namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class MentorAccountAdmin_Create : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(MentorAccountAdmin_Create));
        
        string IMigrationMetadata.Id
        {
            get { return "201607040856050_MentorAccountAdmin_Create"; }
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
