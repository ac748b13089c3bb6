using System.Data.Entity.ModelConfiguration;

namespace SYNEMEX.JALNEBEX.ItemBank.Dao.DataMappings
{
    public partial class ItemAttributeMap
    {
    }
}
