namespace SYNEMEX.Database.DAO.Migrations {
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    using System.CodeDom.Compiler;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class EmailInviteInitial : IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(EmailInviteInitial));

        string IMigrationMetadata.Id {
            get { return "201509091540084_EmailInviteInitial"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
