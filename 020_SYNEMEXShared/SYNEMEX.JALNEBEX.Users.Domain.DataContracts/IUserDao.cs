using System;
using System.Collections.Generic;

namespace SYNEMEX.JALNEBEX.Users.Domain.DataContracts
{
    /// <summary>
    /// Storage for users. Lookups return null for an unknown user.
    /// </summary>
    public interface IUserDao
    {
        User GetById(Guid id);
        User GetByUserName(string userName);
        List<User> GetByIds(List<Guid> ids);
        List<User> GetAll();
    }
}
