using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SYNEMEX.Database.DAO.Migrations
{
	[GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
	public sealed partial class TrustedUserDataStore : DbMigration, IMigrationMetadata
	{
		
		string IMigrationMetadata.Id
		{
			get { return "201507180844573_TrustedUserDataStore"; }
		}
		
		string IMigrationMetadata.Source
		{
			get { return null; }
		}
		
		string IMigrationMetadata.Target
		{
			get { return Resources.GetString("Target"); }
		}
		
		private readonly ResourceManager Resources = new ResourceManager(typeof(TrustedUserDataStore));
	}
}
