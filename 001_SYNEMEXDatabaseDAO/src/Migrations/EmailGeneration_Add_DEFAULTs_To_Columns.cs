/*
 * Gives the Id column of each of the four email tables a newsequentialid() default, one guarded
 * ALTER TABLE per table, so rows inserted without an Id get a GUID from the server. The tables
 * from Add_EmailGeneration_Models must already exist.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class EmailGeneration_Add_DEFAULTs_To_Columns : DbMigration
    {
        public override void Up()
        {
            // Each guard joins a default object (xtype 'D') to the column whose cdefault points at
            // it and to that column's table; the IF covers only the next ALTER, so a column that
            // already has any default is skipped instead of raising an error on a second default.
            Sql(@"
IF Not EXISTS 
(
    SELECT * FROM sysobjects o 
    INNER JOIN syscolumns c
    ON o.id = c.cdefault
    INNER JOIN sysobjects t
    ON c.id = t.id
    WHERE o.xtype = 'D'
    AND c.name = 'Id'
    AND t.name = 'EmailTemplates'
)

ALTER TABLE [dbo].[EmailTemplates] ADD  DEFAULT (newsequentialid()) FOR [Id]

IF Not EXISTS 
(
    SELECT * FROM sysobjects o 
    INNER JOIN syscolumns c
    ON o.id = c.cdefault
    INNER JOIN sysobjects t
    ON c.id = t.id
    WHERE o.xtype = 'D'
    AND c.name = 'Id'
    AND t.name = 'EmailTemplateTypes'
)

ALTER TABLE [dbo].[EmailTemplateTypes] ADD  DEFAULT (newsequentialid()) FOR [Id]

IF Not EXISTS 
(
    SELECT * FROM sysobjects o 
    INNER JOIN syscolumns c
    ON o.id = c.cdefault
    INNER JOIN sysobjects t
    ON c.id = t.id
    WHERE o.xtype = 'D'
    AND c.name = 'Id'
    AND t.name = 'PreviewDataTokens'
)

ALTER TABLE [dbo].[PreviewDataTokens] ADD  DEFAULT (newsequentialid()) FOR [Id]

IF Not EXISTS 
(
    SELECT * FROM sysobjects o 
    INNER JOIN syscolumns c
    ON o.id = c.cdefault
    INNER JOIN sysobjects t
    ON c.id = t.id
    WHERE o.xtype = 'D'
    AND c.name = 'Id'
    AND t.name = 'Tokens'
)

ALTER TABLE [dbo].[Tokens] ADD  DEFAULT (newsequentialid()) FOR [Id]

");
        }
        
        public override void Down()
        {
        }
    }
}
