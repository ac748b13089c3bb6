namespace SYNEMEX.JALNEBEX.ItemBank.Dao.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class ItemLinkTableAddByItemOrderForLinkType : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ItemLinkTableAddByItemOrderForLinkType));
        
        string IMigrationMetadata.Id
        {
            get { return "201603151723136_Item-Link-Table-Add-ByItemOrder-ForLinkType"; }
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
