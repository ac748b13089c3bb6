/*
 * Up creates two dbo table types, each with one NOT NULL column that holds either GUIDs or ints,
 * and Down drops them.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class UsefulTypes : DbMigration
    {
        public override void Up()
        {
            Sql(@"
CREATE TYPE [dbo].[GuidIdList] AS TABLE(
	[GuidId] [uniqueidentifier] NOT NULL
)
");

            Sql(@"
CREATE TYPE [dbo].[IntIdList] AS TABLE(
	[IntId] [int] NOT NULL
)
");
        }
        
        public override void Down()
        {
            // Each drop runs only if the type exists in dbo, so a missing type is skipped instead
            // of raising an error.
            Sql(@"
IF  EXISTS (SELECT * FROM sys.types st JOIN sys.schemas ss ON st.schema_id = ss.schema_id WHERE st.name = N'GuidIdList' AND ss.name = N'dbo')
DROP TYPE [dbo].[GuidIdList]
GO
");
            Sql(@"
IF  EXISTS (SELECT * FROM sys.types st JOIN sys.schemas ss ON st.schema_id = ss.schema_id WHERE st.name = N'IntIdList' AND ss.name = N'dbo')
DROP TYPE [dbo].[IntIdList]
GO
");
        }
    }
}
