/*
 * Creates the Tasks table with raw SQL on the way up and drops it with the migration API on the
 * way down.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Tasks_Models : DbMigration
    {
        public override void Up()
        {
            // The table is created only if sys.objects has no user table named Tasks. The
            // newsequentialid() default on Id is added only when sysobjects shows no default bound
            // to that column, so an existing table or default is left alone.
            Sql(@"
/****** Object:  Table [dbo].[Tasks]    Script Date: 03/10/2016 14:30:47 ******/
SET ANSI_NULLS ON

SET QUOTED_IDENTIFIER ON

IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Tasks]') AND type in (N'U'))
BEGIN
CREATE TABLE [dbo].[Tasks](
	[Id] [uniqueidentifier] NOT NULL,
	[Name] [nvarchar](75) NOT NULL,
	[Description] [nvarchar](800) NULL,
	[Status] [int] NOT NULL,
	[Created] [datetime] NOT NULL,
	[Updated] [datetime] NULL,
	[Organisation] [uniqueidentifier] NOT NULL,
 CONSTRAINT [PK_dbo.Tasks] PRIMARY KEY CLUSTERED 
(
	[Id] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]
END

/****** Object:  Default [DF__Tasks__Id__7F60ED59]    Script Date: 03/10/2016 14:30:47 ******/
IF Not EXISTS 
(
    SELECT * FROM sysobjects o 
    INNER JOIN syscolumns c
    ON o.id = c.cdefault
    INNER JOIN sysobjects t
    ON c.id = t.id
    WHERE o.xtype = 'D'
    AND c.name = 'Id'
    AND t.name = 'Tasks'
)

ALTER TABLE [dbo].[Tasks] ADD  DEFAULT (newsequentialid()) FOR [Id]

");
        }
        
        public override void Down()
        {
            // Tasks is dropped whether Up created it or found it already present.
            DropTable("dbo.Tasks");
        }
    }
}
