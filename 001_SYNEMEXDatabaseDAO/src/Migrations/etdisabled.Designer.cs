namespace SYNEMEX.Database.DAO.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class etdisabled : IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(etdisabled));
        
        string IMigrationMetadata.Id {
            get { return "201711170852118_et-disabled"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
