/*
 * Extends dbo.ef_Structure with sixteen columns covering course duration and cost, an iOS switch,
 * learning-log text, certificate layout and wording options, a survey link and a course
 * identifier. Entity Framework runs Up when migrating forward and Down when rolling back; Down
 * drops every column Up adds, in reverse order, leaving the table as before. Its Id timestamp
 * orders it before MoreVLEStructureMetadata.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class VLEStructureMetadata : DbMigration
    {
        public override void Up()
        {
            // Every NOT NULL column here (Int, Boolean, Decimal, Guid) is given no default, so
            // rows already in the table need a value filled in when the column is created.
            this.AddColumn("dbo.ef_Structure", "Duration", c => c.Int(nullable: false));
            this.AddColumn("dbo.ef_Structure", "EnableIos", c => c.Boolean(nullable: false));
            // Precision 18 with scale 2 keeps two decimal places and up to sixteen digits before
            // the point, so 1234567.89 fits exactly.
            this.AddColumn("dbo.ef_Structure", "Cost", c => c.Decimal(nullable: false, precision: 18, scale: 2));
            // The maxLength: 500 columns reject longer text, whereas String() with no limit, as
            // for CertificateBackgroundPath and SurveyLink, is unbounded; every string column here
            // accepts null.
            this.AddColumn("dbo.ef_Structure", "LearningLogText", c => c.String(maxLength: 500));
            this.AddColumn("dbo.ef_Structure", "UpdatesLearningLog", c => c.Boolean(nullable: false));
            this.AddColumn("dbo.ef_Structure", "CertificateBackgroundPath", c => c.String());
            this.AddColumn("dbo.ef_Structure", "CertificateShowStudentNumber", c => c.Boolean(nullable: false));
            this.AddColumn("dbo.ef_Structure", "CertificateShowOrgName", c => c.Boolean(nullable: false));
            this.AddColumn("dbo.ef_Structure", "AuthoriserName", c => c.String(maxLength: 500));
            this.AddColumn("dbo.ef_Structure", "CertificateAccreditationText", c => c.String(maxLength: 500));
            this.AddColumn("dbo.ef_Structure", "CertifyText", c => c.String(maxLength: 500));
            this.AddColumn("dbo.ef_Structure", "CertificateText", c => c.String(maxLength: 500));
            this.AddColumn("dbo.ef_Structure", "CertificateCompletion", c => c.Boolean(nullable: false));
            this.AddColumn("dbo.ef_Structure", "CertificateMastery", c => c.Boolean(nullable: false));
            this.AddColumn("dbo.ef_Structure", "SurveyLink", c => c.String());
            this.AddColumn("dbo.ef_Structure", "CompendleCourseId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            this.DropColumn("dbo.ef_Structure", "CompendleCourseId");
            this.DropColumn("dbo.ef_Structure", "SurveyLink");
            this.DropColumn("dbo.ef_Structure", "CertificateMastery");
            this.DropColumn("dbo.ef_Structure", "CertificateCompletion");
            this.DropColumn("dbo.ef_Structure", "CertificateText");
            this.DropColumn("dbo.ef_Structure", "CertifyText");
            this.DropColumn("dbo.ef_Structure", "CertificateAccreditationText");
            this.DropColumn("dbo.ef_Structure", "AuthoriserName");
            this.DropColumn("dbo.ef_Structure", "CertificateShowOrgName");
            this.DropColumn("dbo.ef_Structure", "CertificateShowStudentNumber");
            this.DropColumn("dbo.ef_Structure", "CertificateBackgroundPath");
            this.DropColumn("dbo.ef_Structure", "UpdatesLearningLog");
            this.DropColumn("dbo.ef_Structure", "LearningLogText");
            this.DropColumn("dbo.ef_Structure", "Cost");
            this.DropColumn("dbo.ef_Structure", "EnableIos");
            this.DropColumn("dbo.ef_Structure", "Duration");
        }
    }
}
