/*
 * Recreates two dbo table types: StringList, with one required nvarchar(max) column, and
 * GuidIdStringList, with a required uniqueidentifier and an optional string.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class UsefulTypes2 : DbMigration
    {
        public override void Up()
        {
            // A sys.types lookup guards each DROP, so the script runs whether or not the types
            // already exist; the types are dropped and created rather than altered.
            Sql(@"
IF  EXISTS (SELECT * FROM sys.types st JOIN sys.schemas ss ON st.schema_id = ss.schema_id WHERE st.name = N'GuidIdStringList' AND ss.name = N'dbo')
DROP TYPE [dbo].[GuidIdStringList]
IF  EXISTS (SELECT * FROM sys.types st JOIN sys.schemas ss ON st.schema_id = ss.schema_id WHERE st.name = N'StringList' AND ss.name = N'dbo')
DROP TYPE [dbo].[StringList]
CREATE TYPE [dbo].[StringList] AS TABLE(
	[String] nvarchar(max) NOT NULL
)
CREATE TYPE [dbo].[GuidIdStringList] AS TABLE(
	[GuidId] uniqueidentifier NOT NULL,
	[String] nvarchar(max) NULL
)
");
        }
        
        public override void Down()
        {
            // Drops both types under the same existence checks, so rollback also works when they
            // are absent.
            Sql(@"
IF  EXISTS (SELECT * FROM sys.types st JOIN sys.schemas ss ON st.schema_id = ss.schema_id WHERE st.name = N'GuidIdStringList' AND ss.name = N'dbo')
DROP TYPE [dbo].[GuidIdStringList]
IF  EXISTS (SELECT * FROM sys.types st JOIN sys.schemas ss ON st.schema_id = ss.schema_id WHERE st.name = N'StringList' AND ss.name = N'dbo')
DROP TYPE [dbo].[StringList]
");
        }
    }
}
