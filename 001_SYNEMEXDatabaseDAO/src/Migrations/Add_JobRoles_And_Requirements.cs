/*
 * Creates the JobRoles and Requirements tables with raw T-SQL and links each requirement to a job
 * role. Every statement sits behind an existence check, so Up can run against a database that
 * already has the tables or the key without failing.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class Add_JobRoles_And_Requirements : DbMigration
    {
        public override void Up()
        {
            // JobRoles is created first, and both tables exist before the foreign key is added,
            // because the key references both. The whole string runs as a single batch, so it
            // contains no GO separators. ON DELETE CASCADE means deleting a job role also deletes
            // its Requirements rows. WITH CHECK validates existing rows when the key is added. The
            // final CHECK CONSTRAINT re-enables checking when the key already existed but had been
            // disabled.
            Sql(@"
/****** Object:  Table [dbo].[JobRoles]    Script Date: 03/02/2016 12:01:24 ******/
SET ANSI_NULLS ON

SET QUOTED_IDENTIFIER ON

IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[JobRoles]') AND type in (N'U'))
BEGIN
CREATE TABLE [dbo].[JobRoles](
	[Id] [uniqueidentifier] NOT NULL,
	[Name] [nvarchar](75) NOT NULL,
	[Description] [nvarchar](3000) NULL,
	[Status] [int] NOT NULL,
	[Created] [datetime] NOT NULL,
	[Updated] [datetime] NULL,
	[Creator] [uniqueidentifier] NOT NULL,
	[Updater] [uniqueidentifier] NOT NULL,
	[Organisation] [uniqueidentifier] NOT NULL,
	[SingleOrg] [bit] NOT NULL,
	[JobRoleIdentifier] [nvarchar](75) NULL,
	[IsMaster] [bit] NOT NULL,
	[MasterId] [uniqueidentifier] NULL,
 CONSTRAINT [PK_dbo.JobRoles] PRIMARY KEY CLUSTERED 
(
	[Id] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]
END

/****** Object:  Table [dbo].[Requirements]    Script Date: 03/02/2016 14:20:44 ******/
SET ANSI_NULLS ON

SET QUOTED_IDENTIFIER ON

IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Requirements]') AND type in (N'U'))
BEGIN
CREATE TABLE [dbo].[Requirements](
	[Id] [uniqueidentifier] NOT NULL,
	[JobRoleId] [uniqueidentifier] NOT NULL,
	[ObjectId] [uniqueidentifier] NOT NULL,
	[Type] [int] NOT NULL,
	[Created] [datetime] NOT NULL,
 CONSTRAINT [PK_dbo.Requirements] PRIMARY KEY CLUSTERED 
(
	[Id] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]
END


/****** Object:  ForeignKey [FK_dbo.Requirements_dbo.JobRoles_JobRoleId]    Script Date: 03/02/2016 14:20:44 ******/
IF NOT EXISTS (SELECT * FROM sys.foreign_keys WHERE object_id = OBJECT_ID(N'[dbo].[FK_dbo.Requirements_dbo.JobRoles_JobRoleId]') AND parent_object_id = OBJECT_ID(N'[dbo].[Requirements]'))
ALTER TABLE [dbo].[Requirements]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Requirements_dbo.JobRoles_JobRoleId] FOREIGN KEY([JobRoleId])
REFERENCES [dbo].[JobRoles] ([Id])
ON DELETE CASCADE

IF  EXISTS (SELECT * FROM sys.foreign_keys WHERE object_id = OBJECT_ID(N'[dbo].[FK_dbo.Requirements_dbo.JobRoles_JobRoleId]') AND parent_object_id = OBJECT_ID(N'[dbo].[Requirements]'))
ALTER TABLE [dbo].[Requirements] CHECK CONSTRAINT [FK_dbo.Requirements_dbo.JobRoles_JobRoleId]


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
