namespace SYNEMEX.Database.DAO.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class EmailGeneration_Add_DEFAULTs_To_Columns : IMigrationMetadata {
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(EmailGeneration_Add_DEFAULTs_To_Columns));
        
        string IMigrationMetadata.Id {
            get { return "201603031654189_EmailGeneration_Add_DEFAULTs_To_Columns"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
