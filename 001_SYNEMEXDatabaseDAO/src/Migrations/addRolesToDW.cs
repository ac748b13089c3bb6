/*
 * Adds eleven required boolean role flags, IsAuthor through IsTutor, to dbo.ef_dw_User, and Down
 * removes the same eleven columns in reverse order. Each role is its own column, so one user row
 * can hold any mix of roles.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class addRolesToDW : DbMigration
    {
        public override void Up()
        {
            // No defaultValue is passed, so existing rows take whatever value the database
            // provider supplies for a new non-nullable bit column.
            AddColumn("dbo.ef_dw_User", "IsAuthor", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_User", "IsCoordinator", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_User", "IsCourseAdmin", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_User", "IsLtiStudent", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_User", "IsLtiTutor", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_User", "IsMarker", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_User", "IsMentor", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_User", "IsStudent", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_User", "IsSuperTutor", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_User", "IsSysAdministrator", c => c.Boolean(nullable: false));
            AddColumn("dbo.ef_dw_User", "IsTutor", c => c.Boolean(nullable: false));
        }
        
        /// <summary>
        /// Dropping the columns discards the role values stored in them, and running Up again
        /// recreates the columns without restoring those values.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.ef_dw_User", "IsTutor");
            DropColumn("dbo.ef_dw_User", "IsSysAdministrator");
            DropColumn("dbo.ef_dw_User", "IsSuperTutor");
            DropColumn("dbo.ef_dw_User", "IsStudent");
            DropColumn("dbo.ef_dw_User", "IsMentor");
            DropColumn("dbo.ef_dw_User", "IsMarker");
            DropColumn("dbo.ef_dw_User", "IsLtiTutor");
            DropColumn("dbo.ef_dw_User", "IsLtiStudent");
            DropColumn("dbo.ef_dw_User", "IsCourseAdmin");
            DropColumn("dbo.ef_dw_User", "IsCoordinator");
            DropColumn("dbo.ef_dw_User", "IsAuthor");
        }
    }
}
