/*
 * Creates cour_course through a raw SQL script that checks the system catalog before each step, so
 * it can run against a database where the table or its key default already exists.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Course_Models : DbMigration
    {
        public override void Up()
        {
            // The IF NOT EXISTS guard leaves an existing table untouched. code is an identity
            // counter, so the first row inserted gets 1000000 and the next gets 1000001. The
            // second IF has no BEGIN, so it governs only the ALTER that follows it. That ALTER
            // adds the newsequentialid() default to courseId only when no default object is bound
            // to that column.
            Sql(@"
/****** Object:  Table [dbo].[cour_course]    Script Date: 03/11/2016 14:08:36 ******/
SET ANSI_NULLS ON

SET QUOTED_IDENTIFIER ON

IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[cour_course]') AND type in (N'U'))
BEGIN
CREATE TABLE [dbo].[cour_course](
	[courseId] [uniqueidentifier] NOT NULL,
	[title] [nvarchar](255) NOT NULL,
	[description] [nvarchar](255) NULL,
	[type] [nvarchar](255) NULL,
	[level] [int] NULL,
	[mandated] [bit] NULL,
	[originator] [nvarchar](255) NULL,
	[event] [nvarchar](255) NULL,
	[Abbreviation] [nvarchar](255) NULL,
	[status] [nvarchar](255) NULL,
	[code] [int] IDENTITY(1000000,1) NOT NULL,
	[expiryValue] [int] NULL,
	[expiryUnit] [nvarchar](50) NULL,
	[SubGroupName] [nvarchar](155) NULL,
	[GroupName] [nvarchar](155) NULL,
 CONSTRAINT [PK_cour_course] PRIMARY KEY CLUSTERED 
(
	[courseId] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
) ON [PRIMARY]
END

/****** Object:  Default [DF__cour_cour__cours__07020F21]    Script Date: 03/11/2016 14:08:36 ******/
IF Not EXISTS 
(
    SELECT * FROM sysobjects o 
    INNER JOIN syscolumns c
    ON o.id = c.cdefault
    INNER JOIN sysobjects t
    ON c.id = t.id
    WHERE o.xtype = 'D'
    AND c.name = 'courseId'
    AND t.name = 'cour_course'
)

ALTER TABLE [dbo].[cour_course] ADD  DEFAULT (newsequentialid()) FOR [courseId]

");
        }
        
        public override void Down()
        {
        }
    }
}
