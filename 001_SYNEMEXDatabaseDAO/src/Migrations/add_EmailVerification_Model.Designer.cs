namespace SYNEMEX.Database.DAO.Migrations {
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.CodeDom.Compiler;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class add_EmailVerification_Model : IMigrationMetadata {
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(add_EmailVerification_Model));
        
        string IMigrationMetadata.Id {
            get { return "201804051056540_add_EmailVerification_Model"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
