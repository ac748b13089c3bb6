namespace SYNEMEX.Database.DAO.Migrations {
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.CodeDom.Compiler;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class change_EmailAddressMap : IMigrationMetadata {
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(change_EmailAddressMap));
        
        string IMigrationMetadata.Id {
            get { return "201804051232481_change_EmailAddressMap"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
