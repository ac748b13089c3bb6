namespace SYNEMEX.Database.DAO.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class Update_LtiOrganisationSyncHistory_Map : IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_LtiOrganisationSyncHistory_Map));
        
        string IMigrationMetadata.Id {
            get { return "201711171630319_Update_LtiOrganisationSyncHistory_Map"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
