using System.Linq.Expressions;

namespace SYNEMEX.JALNEBEX.ItemBank.Dao
{
    public partial class AttributeDao
    {
    }
}
