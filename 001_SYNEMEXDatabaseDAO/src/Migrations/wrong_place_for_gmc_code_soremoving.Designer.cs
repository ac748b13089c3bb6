namespace SYNEMEX.Database.DAO.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.2-31219")]
    public sealed partial class wrong_place_for_gmc_code_soremoving : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(wrong_place_for_gmc_code_soremoving));
        
        string IMigrationMetadata.Id
        {
            get { return "201605101109160_wrong_place_for_gmc_code_so-removing"; }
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
