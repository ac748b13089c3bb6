using System.CodeDom.Compiler;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SYNEMEX.Database.DAO.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class Hangfire_data_for_auto_reports : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Hangfire_data_for_auto_reports));
        
        string IMigrationMetadata.Id
        {
            get { return "201601131110037_Hangfire_data_for_auto_reports"; }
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
