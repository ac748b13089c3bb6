using System;
using System.Collections.Generic;

namespace SYNEMEX.JALNEBEX.Users.Domain.DataContracts
{
    /// <summary>
    /// Storage for user groups. GetById returns null for an unknown group.
    /// </summary>
    public interface IUserGroupDao
    {
        UserGroup GetById(Guid id);
        List<UserGroup> GetByIds(List<Guid> ids);
    }
}
