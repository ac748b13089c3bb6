/*
 * Alters the Attribute table's DeletorId and DeletorOrgId columns to nullable Guid. Down applies
 * the same nullable Guid type in reverse order, so both directions leave the same schema.
 */
namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class DoesNothing : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.Attribute", "DeletorId", c => c.Guid());
            AlterColumn("dbo.Attribute", "DeletorOrgId", c => c.Guid());
        }
        
        public override void Down()
        {
            AlterColumn("dbo.Attribute", "DeletorOrgId", c => c.Guid());
            AlterColumn("dbo.Attribute", "DeletorId", c => c.Guid());
        }
    }
}
