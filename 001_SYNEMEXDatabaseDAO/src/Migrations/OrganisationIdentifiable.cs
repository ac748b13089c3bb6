/*
 * Uses raw SQL to create tbl_OrganisationIdentifiable when no table of that name exists, and drops
 * the table on downgrade.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class OrganisationIdentifiable : DbMigration
    {
        public override void Up()
        {            
            // The existence check matches TABLE_NAME alone, so creation is skipped when the table
            // is already present. GuidId is the clustered primary key and defaults to newid(), so
            // an insert may supply only organisationId, which has no unique constraint.
            Sql(@"
                IF (NOT EXISTS (SELECT * 
                 FROM INFORMATION_SCHEMA.TABLES 
                 WHERE TABLE_NAME = 'tbl_OrganisationIdentifiable'))
                BEGIN
    CREATE TABLE [dbo].[tbl_OrganisationIdentifiable](
	[organisationId] [int] NOT NULL,
	[GuidId] [uniqueidentifier] NOT NULL,
    CONSTRAINT [PK_tbl_OrganisationIdentifiable] PRIMARY KEY CLUSTERED 
    (
    	[GuidId] ASC
    )
    ) ON [PRIMARY]
    ALTER TABLE [dbo].[tbl_OrganisationIdentifiable] ADD  CONSTRAINT [DF_tbl_OrganisationIdentifiable_GuidId]  DEFAULT (newid()) FOR [GuidId]
                END
            ");
        }
        
        public override void Down()
        {
            // Drops the table without any check, whether Up created it or found it already
            // present.
            DropTable("dbo.tbl_OrganisationIdentifiable");
        }
    }
}
