/*
 * Adds server defaults to JobRoles and Requirements: newsequentialid() for both Id columns and 0
 * for JobRoles.SingleOrg and IsMaster, so inserts that omit these columns still get values. Each
 * ALTER is guarded by the same sysobjects/syscolumns lookup, so the script can run on databases
 * where some of the defaults already exist.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class JobRole_Requirements_Add_DEFAULTs_To_Columns : DbMigration
    {
        public override void Up()
        {
            // The guards match on table and column name only, not on the constraint names in the
            // script comments: an existing default with any name or expression blocks the new one,
            // and the defaults added here are unnamed, so SQL Server generates their names.
            Sql(@"

/****** Object:  Default [DF__JobRoles__Id__7F60ED59]    Script Date: 03/02/2016 12:01:24 ******/
IF Not EXISTS 
(
    SELECT * FROM sysobjects o 
    INNER JOIN syscolumns c
    ON o.id = c.cdefault
    INNER JOIN sysobjects t
    ON c.id = t.id
    WHERE o.xtype = 'D'
    AND c.name = 'Id'
    AND t.name = 'JobRoles'
)

ALTER TABLE [dbo].[JobRoles] ADD  DEFAULT (newsequentialid()) FOR [Id]


/****** Object:  Default [DF__JobRoles__Single__023D5A04]    Script Date: 03/02/2016 12:01:24 ******/
IF Not EXISTS 
(
    SELECT * FROM sysobjects o 
    INNER JOIN syscolumns c
    ON o.id = c.cdefault
    INNER JOIN sysobjects t
    ON c.id = t.id
    WHERE o.xtype = 'D'
    AND c.name = 'SingleOrg'
    AND t.name = 'JobRoles'
)

ALTER TABLE [dbo].[JobRoles] ADD  DEFAULT ((0)) FOR [SingleOrg]


/****** Object:  Default [DF__JobRoles__IsMast__756D6ECB]    Script Date: 03/02/2016 12:01:24 ******/
IF Not EXISTS 
(
    SELECT * FROM sysobjects o 
    INNER JOIN syscolumns c
    ON o.id = c.cdefault
    INNER JOIN sysobjects t
    ON c.id = t.id
    WHERE o.xtype = 'D'
    AND c.name = 'IsMaster'
    AND t.name = 'JobRoles'
)

ALTER TABLE [dbo].[JobRoles] ADD  DEFAULT ((0)) FOR [IsMaster]


/****** Object:  Default [DF__Requirements__Id__6E96540A]    Script Date: 03/02/2016 14:20:44 ******/
IF Not EXISTS 
(
    SELECT * FROM sysobjects o 
    INNER JOIN syscolumns c
    ON o.id = c.cdefault
    INNER JOIN sysobjects t
    ON c.id = t.id
    WHERE o.xtype = 'D'
    AND c.name = 'Id'
    AND t.name = 'Requirements'
)

ALTER TABLE [dbo].[Requirements] ADD  DEFAULT (newsequentialid()) FOR [Id]

");
        }
        
        /// <summary>
        /// Runs no statements, so reverting this migration leaves all four defaults on the columns.
        /// </summary>
        public override void Down()
        {
        }
    }
}
