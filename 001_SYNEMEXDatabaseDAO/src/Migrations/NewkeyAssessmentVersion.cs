namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed class NewkeyAssessmentVersion : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(NewkeyAssessmentVersion));
        
        string IMigrationMetadata.Id
        {
            get { return "201611031338363_NewkeyAssessmentVersion"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            Sql(@"
DELETE FROM dbo.ef_AssessmentVersion;
ALTER Table dbo.ef_AssessmentVersion DROP CONSTRAINT ""PK_dbo.ef_AssessmentVersion""
Alter Table dbo.ef_AssessmentVersion Drop COLUMN AssessmentId;
Alter Table dbo.ef_AssessmentVersion Add Id int IDENTITY(1,1);        
Alter Table dbo.ef_AssessmentVersion Add AssessmentId int;
            ");
            
            AddPrimaryKey("dbo.ef_AssessmentVersion", "Id");
        }
        
        public override void Down()
        {
            Sql(@"
            Alter Table dbo.ef_AssessmentVersion Drop COLUMN AssessmentId;
            ALTER Table dbo.ef_AssessmentVersion DROP CONSTRAINT ""PK_dbo.ef_AssessmentVersion""
            Alter Table dbo.ef_AssessmentVersion Drop COLUMN Id;
            Alter Table dbo.ef_AssessmentVersion Add AssessmentId int IDENTITY(1,1);
            ");
            AddPrimaryKey("dbo.ef_AssessmentVersion", "AssessmentId");
        }
    }
}
