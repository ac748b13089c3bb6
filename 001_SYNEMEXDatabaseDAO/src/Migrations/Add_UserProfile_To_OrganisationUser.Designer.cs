namespace SYNEMEX.Database.DAO.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class Add_UserProfile_To_OrganisationUser : IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_UserProfile_To_OrganisationUser));
        
        string IMigrationMetadata.Id {
            get { return "201803191148586_Add_UserProfile_To_OrganisationUser"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
