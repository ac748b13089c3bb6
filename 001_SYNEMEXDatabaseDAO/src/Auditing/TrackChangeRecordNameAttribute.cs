using System;

namespace SYNEMEX.Database.DAO.Auditing
{
    /// <summary>
    /// Used when the user name needs to be tracked, 
    /// if a name property exists in the object
    /// with ie. mark the 'Name' property with this attribute.
    /// </summary>
    public class TrackChangeRecordNameAttribute : Attribute
    {
    }
}
