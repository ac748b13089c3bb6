using System.Data.Entity.ModelConfiguration;
using Microsoft.Practices.Unity;
using SYNEMEX.JALNEBEX.ItemBank.Dao.Commons;
using SYNEMEX.JALNEBEX.ItemBank.Domain.Commons;
using SYNEMEX.JALNEBEX.ItemBank.Domain.Items;

namespace SYNEMEX.JALNEBEX.ItemBank.Dao.DataMappings
{
    public partial class ItemAttributeMap
    {
    }
}
