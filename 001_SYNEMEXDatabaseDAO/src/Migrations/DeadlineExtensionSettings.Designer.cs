using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace SYNEMEX.Database.DAO.Migrations
{
	[GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
	public sealed partial class DeadlineExtensionSettings : DbMigration, IMigrationMetadata
	{
		
		string IMigrationMetadata.Id
		{
			get { return "201507281157557_DeadlineExtensionSettings"; }
		}
		
		string IMigrationMetadata.Source
		{
			get { return null; }
		}
		
		string IMigrationMetadata.Target
		{
			get { return Resources.GetString("Target"); }
		}
		
		private readonly ResourceManager Resources = new ResourceManager(typeof(DeadlineExtensionSettings));
	}
}
