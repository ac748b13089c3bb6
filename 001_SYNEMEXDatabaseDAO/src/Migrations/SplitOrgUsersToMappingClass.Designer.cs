namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class SplitOrgUsersToMappingClass : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SplitOrgUsersToMappingClass));
        
        string IMigrationMetadata.Id
        {
            get { return "201502102023247_SplitOrgUsersToMappingClass"; }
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
