namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class usr_studentid_optional_on_FK_for_users_table : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(usr_studentid_optional_on_FK_for_users_table));
        
        string IMigrationMetadata.Id
        {
            get { return "201606171425046_usr_studentid_optional_on_FK_for_users_table"; }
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
