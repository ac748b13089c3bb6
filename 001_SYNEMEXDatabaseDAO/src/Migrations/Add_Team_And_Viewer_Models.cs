/*
 * Creates the Teams and Viewers tables with raw T-SQL. Each viewer row ties a user to a team
 * between a start date and an end date. Each table and the key are created only when missing, so
 * Up skips whatever already exists instead of failing.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class Add_Team_And_Viewer_Models : DbMigration
    {
        public override void Up()
        {
            // Teams must be created first because the Viewers key points at Teams.TeamId. ON
            // DELETE CASCADE means deleting a team removes its viewers. Neither id column gets a
            // default here. StartDate and EndDate are NOT NULL, so inserts must supply them until
            // a default exists, which Team_Viewer_Add_DEFAULTs_To_Columns adds.
            Sql(@"
/****** Object:  Table [dbo].[Teams]    Script Date: 02/29/2016 15:52:17 ******/
SET ANSI_NULLS ON

SET QUOTED_IDENTIFIER ON

IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Teams]') AND type in (N'U'))
BEGIN
CREATE TABLE [dbo].[Teams](
	[TeamId] [uniqueidentifier] NOT NULL,
	[Name] [nvarchar](max) NULL,
	[Description] [nvarchar](max) NULL,
	[OrganisationId] [uniqueidentifier] NOT NULL,
	[CreatedById] [uniqueidentifier] NOT NULL,
	[MembersGroupId] [uniqueidentifier] NOT NULL,
	[LastModified] [datetime] NULL,
	[CreatedOn] [datetime] NULL,
 CONSTRAINT [PK_dbo.Teams] PRIMARY KEY CLUSTERED 
(
	[TeamId] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]
END

/****** Object:  Table [dbo].[Viewers]    Script Date: 02/29/2016 15:52:17 ******/
SET ANSI_NULLS ON

SET QUOTED_IDENTIFIER ON

IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Viewers]') AND type in (N'U'))
BEGIN
CREATE TABLE [dbo].[Viewers](
	[ViewerId] [uniqueidentifier] NOT NULL,
	[UserId] [uniqueidentifier] NOT NULL,
	[TeamId] [uniqueidentifier] NOT NULL,
	[StartDate] [datetime] NOT NULL,
	[EndDate] [datetime] NOT NULL,
 CONSTRAINT [PK_dbo.Viewers] PRIMARY KEY CLUSTERED 
(
	[ViewerId] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]
END


/****** Object:  ForeignKey [FK_dbo.Viewers_dbo.Teams_TeamId]    Script Date: 02/29/2016 15:52:17 ******/
IF NOT EXISTS (SELECT * FROM sys.foreign_keys WHERE object_id = OBJECT_ID(N'[dbo].[FK_dbo.Viewers_dbo.Teams_TeamId]') AND parent_object_id = OBJECT_ID(N'[dbo].[Viewers]'))
ALTER TABLE [dbo].[Viewers]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Viewers_dbo.Teams_TeamId] FOREIGN KEY([TeamId])
REFERENCES [dbo].[Teams] ([TeamId])
ON DELETE CASCADE

IF  EXISTS (SELECT * FROM sys.foreign_keys WHERE object_id = OBJECT_ID(N'[dbo].[FK_dbo.Viewers_dbo.Teams_TeamId]') AND parent_object_id = OBJECT_ID(N'[dbo].[Viewers]'))
ALTER TABLE [dbo].[Viewers] CHECK CONSTRAINT [FK_dbo.Viewers_dbo.Teams_TeamId]


");
        }
        
        /// <summary>
        /// Reverting this migration runs no statements, so both tables and the key remain.
        /// </summary>
        public override void Down()
        {
        }
    }
}
