/*
 * Adds default constraints to Teams and Viewers columns so that inserts which omit those columns
 * still succeed. Each ALTER runs only when the column has no default yet. The check joins type 'D'
 * entries in sysobjects to the column's cdefault, which lets Up run again without error.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;

    public partial class Team_Viewer_Add_DEFAULTs_To_Columns : DbMigration
    {
        public override void Up()
        {
            // TeamId and ViewerId default to newsequentialid(), which SQL Server accepts only as a
            // column default and which generates GUIDs in increasing order. StartDate and EndDate
            // get a fixed date literal. No constraint names are given, so SQL Server generates
            // them.
            Sql(@"
/****** Object:  Default [DF__Teams__TeamId__589C25F3]    Script Date: 02/29/2016 15:52:17 ******/
IF Not EXISTS 
(
    SELECT * FROM sysobjects o 
    INNER JOIN syscolumns c
    ON o.id = c.cdefault
    INNER JOIN sysobjects t
    ON c.id = t.id
    WHERE o.xtype = 'D'
    AND c.name = 'TeamId'
    AND t.name = 'Teams'
)

ALTER TABLE [dbo].[Teams] ADD  DEFAULT (newsequentialid()) FOR [TeamId]


/****** Object:  Default [DF__Viewers__ViewerI__5B78929E]    Script Date: 02/29/2016 15:52:17 ******/
IF NOT EXISTS 
(
    SELECT * FROM sysobjects o 
    INNER JOIN syscolumns c
    ON o.id = c.cdefault
    INNER JOIN sysobjects t
    ON c.id = t.id
    WHERE o.xtype = 'D'
    AND c.name = 'ViewerId'
    AND t.name = 'Viewers'
)

ALTER TABLE [dbo].[Viewers] ADD  DEFAULT (newsequentialid()) FOR [ViewerId]


/****** Object:  Default [DF__Viewers__StartDa__603D47BB]    Script Date: 02/29/2016 15:52:17 ******/
IF Not EXISTS 
(
    SELECT * FROM sysobjects o 
    INNER JOIN syscolumns c
    ON o.id = c.cdefault
    INNER JOIN sysobjects t
    ON c.id = t.id
    WHERE o.xtype = 'D'
    AND c.name = 'StartDate'
    AND t.name = 'Viewers'
)

ALTER TABLE [dbo].[Viewers] ADD  DEFAULT ('1900-01-01T00:00:00.000') FOR [StartDate]


/****** Object:  Default [DF__Viewers__EndDate__61316BF4]    Script Date: 02/29/2016 15:52:17 ******/
IF Not EXISTS 
(
    SELECT * FROM sysobjects o 
    INNER JOIN syscolumns c
    ON o.id = c.cdefault
    INNER JOIN sysobjects t
    ON c.id = t.id
    WHERE o.xtype = 'D'
    AND c.name = 'EndDate'
    AND t.name = 'Viewers'
)

ALTER TABLE [dbo].[Viewers] ADD  DEFAULT ('1900-01-01T00:00:00.000') FOR [EndDate]


");
        }
        
        public override void Down()
        {
        }
    }
}
