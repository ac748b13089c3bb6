namespace SYNEMEX.Database.DAO.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class Change_OrgConnectionId_To_Guid_onLtiUserConnection : IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Change_OrgConnectionId_To_Guid_onLtiUserConnection));
        
        string IMigrationMetadata.Id {
            get { return "201711141214235_Change_OrgConnectionId_To_Guid_onLtiUserConnection"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
