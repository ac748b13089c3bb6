using System.Linq.Expressions;
using Microsoft.Practices.Unity;
using SYNEMEX.JALNEBEX.ItemBank.Dao.Commons;
using SYNEMEX.JALNEBEX.ItemBank.Domain.Commons;
using SYNEMEX.JALNEBEX.ItemBank.Domain.Items;

namespace SYNEMEX.JALNEBEX.ItemBank.Dao
{
    public partial class TranslationDao
    {
    }
}
