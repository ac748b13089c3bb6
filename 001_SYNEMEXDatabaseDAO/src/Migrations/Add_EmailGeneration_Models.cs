/*
 * Creates the four email-generation tables (Tokens, PreviewDataTokens, EmailTemplateTypes,
 * EmailTemplates) by sending one raw T-SQL batch through DbMigration.Sql rather than through
 * schema builder calls. Each CREATE TABLE runs only when sys.objects holds no user table of that
 * name, so the script still succeeds on a database where some or all of the tables already exist.
 * The other half of this partial class supplies the migration Id and the stored Target model.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_EmailGeneration_Models : DbMigration
    {
        /// <summary>
        /// All four Id columns are created as uniqueidentifier NOT NULL with no default;
        /// EmailGeneration_Add_DEFAULTs_To_Columns, whose Id sorts later, adds the
        /// newsequentialid() defaults, so until it runs every insert must supply Id itself.
        /// </summary>
        public override void Up()
        {
            // The check filters on type 'U', so only a user table of the same name counts, and an
            // existing table is never altered: if its columns differ from these, it keeps them.
            // EmailTemplates holds OrgId and TemplateTypeShortCode without any foreign key, so the
            // database does not check those values.
            Sql(@"
/****** Object:  Table [dbo].[Tokens]    Script Date: 03/03/2016 16:44:13 ******/
SET ANSI_NULLS ON

SET QUOTED_IDENTIFIER ON

IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Tokens]') AND type in (N'U'))
BEGIN
CREATE TABLE [dbo].[Tokens](
	[Id] [uniqueidentifier] NOT NULL,
	[Key] [nvarchar](max) NULL,
	[Tip] [nvarchar](max) NULL,
 CONSTRAINT [PK_dbo.Tokens] PRIMARY KEY CLUSTERED 
(
	[Id] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]
END

/****** Object:  Table [dbo].[PreviewDataTokens]    Script Date: 03/03/2016 16:44:13 ******/
SET ANSI_NULLS ON

SET QUOTED_IDENTIFIER ON

IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[PreviewDataTokens]') AND type in (N'U'))
BEGIN
CREATE TABLE [dbo].[PreviewDataTokens](
	[Id] [uniqueidentifier] NOT NULL,
	[Key] [nvarchar](max) NULL,
	[Value] [nvarchar](max) NULL,
 CONSTRAINT [PK_dbo.PreviewDataTokens] PRIMARY KEY CLUSTERED 
(
	[Id] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]
END

/****** Object:  Table [dbo].[EmailTemplateTypes]    Script Date: 03/03/2016 16:44:13 ******/
SET ANSI_NULLS ON

SET QUOTED_IDENTIFIER ON

IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmailTemplateTypes]') AND type in (N'U'))
BEGIN
CREATE TABLE [dbo].[EmailTemplateTypes](
	[Id] [uniqueidentifier] NOT NULL,
	[Name] [nvarchar](max) NULL,
	[Description] [nvarchar](max) NULL,
	[ShortCode] [nvarchar](max) NULL,
 CONSTRAINT [PK_dbo.EmailTemplateTypes] PRIMARY KEY CLUSTERED 
(
	[Id] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]
END

/****** Object:  Table [dbo].[EmailTemplates]    Script Date: 03/03/2016 16:44:13 ******/
SET ANSI_NULLS ON

SET QUOTED_IDENTIFIER ON

IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[EmailTemplates]') AND type in (N'U'))
BEGIN
CREATE TABLE [dbo].[EmailTemplates](
	[Id] [uniqueidentifier] NOT NULL,
	[OrgId] [uniqueidentifier] NULL,
	[Subject] [nvarchar](max) NULL,
	[Message] [nvarchar](max) NULL,
	[LastUpdated] [datetime] NOT NULL,
	[SystemDefault] [bit] NOT NULL,
	[TemplateTypeShortCode] [nvarchar](max) NULL,
 CONSTRAINT [PK_dbo.EmailTemplates] PRIMARY KEY CLUSTERED 
(
	[Id] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]
END
");
        }
        
        /// <summary>
        /// Runs no statements, so rolling back past this migration leaves the four tables and their
        /// rows in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
