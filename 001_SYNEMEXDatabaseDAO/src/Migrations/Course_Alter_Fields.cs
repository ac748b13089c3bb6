/*
 * Adds whichever of six cour_course columns are missing, checking sys.columns for each one so that
 * existing columns keep their current definition.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Course_Alter_Fields : DbMigration
    {
        public override void Up()
        {
            // Adding code as an IDENTITY(1000000,1) column gives existing rows numbers from
            // 1000000 upward. Migrations apply in Id order, and this one follows
            // Add_Course_Models. A table created by that script already has every column, so this
            // batch changes nothing there. It only adds columns to a pre-existing cour_course that
            // lacks them.
            Sql(@"
SET ANSI_NULLS ON

SET QUOTED_IDENTIFIER ON

IF NOT EXISTS(SELECT * FROM sys.columns 
            WHERE Name = N'code' AND Object_ID = Object_ID(N'cour_course'))
BEGIN
    ALTER TABLE cour_course ADD code int IDENTITY(1000000,1) NOT NULL
END

IF NOT EXISTS(SELECT * FROM sys.columns 
            WHERE Name = N'status' AND Object_ID = Object_ID(N'cour_course'))
BEGIN
    ALTER TABLE cour_course ADD status int NULL
END

IF NOT EXISTS(SELECT * FROM sys.columns 
            WHERE Name = N'expiryValue' AND Object_ID = Object_ID(N'cour_course'))
BEGIN
    ALTER TABLE cour_course ADD expiryValue int NULL
END

IF NOT EXISTS(SELECT * FROM sys.columns 
            WHERE Name = N'expiryUnit' AND Object_ID = Object_ID(N'cour_course'))
BEGIN
    ALTER TABLE cour_course ADD expiryUnit nvarchar(50) NULL
END

IF NOT EXISTS(SELECT * FROM sys.columns 
            WHERE Name = N'SubGroupName' AND Object_ID = Object_ID(N'cour_course'))
BEGIN
    ALTER TABLE cour_course ADD SubGroupName nvarchar(155) NULL
END

IF NOT EXISTS(SELECT * FROM sys.columns 
            WHERE Name = N'GroupName' AND Object_ID = Object_ID(N'cour_course'))
BEGIN
    ALTER TABLE cour_course ADD GroupName nvarchar(155) NULL
END
");
        }
        
        public override void Down()
        {
        }
    }
}
