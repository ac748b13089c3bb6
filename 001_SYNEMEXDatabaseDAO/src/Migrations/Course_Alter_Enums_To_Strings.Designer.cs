namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class Course_Alter_Enums_To_Strings : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Course_Alter_Enums_To_Strings));
        
        string IMigrationMetadata.Id
        {
            get { return "201603151346106_Course_Alter_Enums_To_Strings"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
