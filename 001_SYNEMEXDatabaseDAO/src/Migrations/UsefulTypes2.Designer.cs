namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class UsefulTypes2 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(UsefulTypes2));
        
        string IMigrationMetadata.Id
        {
            get { return "201602110841342_UsefulTypes2"; }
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
