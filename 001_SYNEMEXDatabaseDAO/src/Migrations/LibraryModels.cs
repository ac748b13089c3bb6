/*
 * Creates two tables in SQL Server with raw SQL. The first holds typed key/value metadata rows per
 * object, and the second holds named, optionally ordered links from a source object to a target
 * object. It also creates their indexes. Up runs three scripts in order, and each one checks
 * sys.objects or sys.indexes first, so a table or index that is already present is left as it is.
 * Down reverses this through the EF migration API: it drops every index first and then both
 * tables, without those existence checks.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class LibraryModels : DbMigration
    {
        public override void Up()
        {
            // The id column defaults to newsequentialid(), so inserts that omit it get ordered
            // GUIDs. The primary key is nonclustered so that the clustered index can group rows by
            // objectId instead.
            Sql(@"
IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[tbl_metaDataItems]') AND type in (N'U'))
BEGIN
CREATE TABLE [dbo].[tbl_metaDataItems](
	[id] [uniqueidentifier] NOT NULL,
	[metaType] [nvarchar](max) NOT NULL,
	[metaKey] [nvarchar](max) NOT NULL,
	[metaValue] [nvarchar](max) NOT NULL,
	[objectId] [uniqueidentifier] NOT NULL,
	[objectType] [nvarchar](max) NOT NULL,
	[lifeStyle] [int] NOT NULL,
 CONSTRAINT [PK_tbl_metaDataItems] PRIMARY KEY NONCLUSTERED 
(
	[id] ASC
)
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
ALTER TABLE [dbo].[tbl_metaDataItems] ADD  CONSTRAINT [tbl_metaDataItems_UniqueID]  DEFAULT (newsequentialid()) FOR [id]
CREATE CLUSTERED INDEX [CIX_tbl_metaDataItems_objectId] ON [dbo].[tbl_metaDataItems] 
(
	[objectId] ASC
)
END
");
            // compoundLinkID and ordinal are the only nullable columns. The clustered index orders
            // rows by sourceObjectID, and the nonclustered indexes serve lookups by source,
            // target, ordinal and their pairs; some of them include linkName or targetObjectType.
            Sql(@"
IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[tbl_relationshipLinks]') AND type in (N'U'))
BEGIN
CREATE TABLE [dbo].[tbl_relationshipLinks](
	[id] [uniqueidentifier] NOT NULL,
	[sourceObjectID] [uniqueidentifier] NOT NULL,
	[sourceObjectType] [nvarchar](max) NOT NULL,
	[linkName] [nvarchar](max) NOT NULL,
	[targetObjectID] [uniqueidentifier] NOT NULL,
	[targetObjectType] [nvarchar](max) NOT NULL,
	[compoundLinkID] [uniqueidentifier] NULL,
	[ordinal] [int] NULL,
	[mode] [int] NOT NULL,
 CONSTRAINT [PK_tbl_relationshipLinks] PRIMARY KEY NONCLUSTERED 
(
	[id] ASC
)
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
ALTER TABLE [dbo].[tbl_relationshipLinks] ADD  CONSTRAINT [tbl_relationshipLinks_UniqueID]  DEFAULT (newsequentialid()) FOR [id]
CREATE CLUSTERED INDEX [CIX_tbl_relationshipLinks_sourceObjectID] ON [dbo].[tbl_relationshipLinks] 
(
	[sourceObjectID] ASC
)
CREATE NONCLUSTERED INDEX [IX_tbl_relationshipLinks_ordinal] ON [dbo].[tbl_relationshipLinks] 
(
	[ordinal] ASC
)
CREATE NONCLUSTERED INDEX [IX_tbl_relationshipLinks_sourceAndOrdinal] ON [dbo].[tbl_relationshipLinks] 
(
	[sourceObjectID] ASC,
	[ordinal] ASC
)
CREATE NONCLUSTERED INDEX [IX_tbl_relationshipLinks_sourceAndTargetAndName] ON [dbo].[tbl_relationshipLinks] 
(
	[sourceObjectID] ASC,
	[targetObjectID] ASC
)
INCLUDE ( [linkName]) 
CREATE NONCLUSTERED INDEX [IX_tbl_relationshipLinks_target] ON [dbo].[tbl_relationshipLinks] 
(
	[targetObjectID] ASC,
	[ordinal] ASC
)
INCLUDE ( [targetObjectType])
CREATE NONCLUSTERED INDEX [IX_tbl_relationshipLinks_targetAndName] ON [dbo].[tbl_relationshipLinks] 
(
	[targetObjectID] ASC
)
INCLUDE ( [linkName]) 
END
");
            // This index is checked separately from the table script, so it is still added when
            // tbl_relationshipLinks already existed and its creation block was skipped.
            Sql(@"
IF NOT EXISTS (SELECT * FROM sys.indexes WHERE object_id = OBJECT_ID(N'[dbo].[tbl_relationshipLinks]') AND name = N'3M_Performance')
BEGIN
CREATE NONCLUSTERED INDEX [3M_Performance] ON [dbo].[tbl_relationshipLinks] 
(
	[compoundLinkID] ASC
)
END
");
        }
        
        public override void Down()
        {
            // Indexes are dropped before the tables that own them, and this list covers all eight
            // indexes that the Up scripts create.
            DropIndex("dbo.tbl_relationshipLinks", "IX_tbl_relationshipLinks_ordinal");
            DropIndex("dbo.tbl_relationshipLinks", "3M_Performance");
            DropIndex("dbo.tbl_relationshipLinks", "IX_tbl_relationshipLinks_targetAndName");
            DropIndex("dbo.tbl_relationshipLinks", "IX_tbl_relationshipLinks_target");
            DropIndex("dbo.tbl_relationshipLinks", "IX_tbl_relationshipLinks_sourceAndTargetAndName");
            DropIndex("dbo.tbl_relationshipLinks", "IX_tbl_relationshipLinks_sourceAndOrdinal");
            DropIndex("dbo.tbl_relationshipLinks", "CIX_tbl_relationshipLinks_sourceObjectID");
            DropIndex("dbo.tbl_metaDataItems", "CIX_tbl_metaDataItems_objectId");
            DropTable("dbo.tbl_relationshipLinks");
            DropTable("dbo.tbl_metaDataItems");
        }
    }
}
