namespace SYNEMEX.Database.DAO.Migrations {
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.CodeDom.Compiler;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class IntergarionAPIKeyColumn : IMigrationMetadata {
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(IntergarionAPIKeyColumn));
        
        string IMigrationMetadata.Id {
            get { return "201804200941361_IntergarionAPIKeyColumn"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
