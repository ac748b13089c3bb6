/*
 * Up builds the assessment templates table by running an SQL script embedded in this assembly,
 * while Down makes no change.
 */
namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    using System.IO;
    using System.Reflection;

    public partial class create_assessment_template : DbMigration
    {
        public override void Up()
        {
            var assembly = Assembly.GetExecutingAssembly();
            // A resource name that matches nothing gives a null stream, which makes the
            // StreamReader constructor throw.
            using (Stream stream = assembly.GetManifestResourceStream("SYNEMEX.Database.DAO.Migrations.Tables.dbo.tbl_assessmentTemplates.sql"))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    Sql(reader.ReadToEnd());
                }
            }
        }
        
        public override void Down()
        {
        }
    }
}
