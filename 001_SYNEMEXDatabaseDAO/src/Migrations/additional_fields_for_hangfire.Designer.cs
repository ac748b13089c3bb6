using System.CodeDom.Compiler;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SYNEMEX.Database.DAO.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class additional_fields_for_hangfire : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(additional_fields_for_hangfire));
        
        string IMigrationMetadata.Id
        {
            get { return "201601141509123_additional_fields_for_hangfire"; }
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
