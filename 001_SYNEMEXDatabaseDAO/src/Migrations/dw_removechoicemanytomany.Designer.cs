namespace SYNEMEX.Database.DAO.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.Entity.Migrations.Builders;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Infrastructure.Annotations;
    using System.Linq.Expressions;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.ComponentModel.DataAnnotations.Schema;

    [GeneratedCode("EntityFramework.Migrations", "6.1.1-30610")]
    public sealed partial class dw_removechoicemanytomany : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(dw_removechoicemanytomany));

        string IMigrationMetadata.Id
        {
            get { return "201501061355433_dw_removechoicemanytomany"; }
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
