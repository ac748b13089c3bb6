namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class nullableExpiryTmpDateRecipientList : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(nullableExpiryTmpDateRecipientList));
        
        string IMigrationMetadata.Id
        {
            get { return "201510291043195_nullableExpiryTmpDateRecipientList"; }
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
