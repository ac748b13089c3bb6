namespace SYNEMEX.Database.DAO.Auditing
{
    /// <summary>
    /// The TrackChange Attribute is used to mark the properties of the entity that should be tracked. This is useful
    /// as it allows us to limit the properties that are tracked in this manner - which is useful if one wishes
    /// to typify certain properties in a singular entity as important, but other properties in the same entity
    /// is irrelevant to the auditing trail.
    /// </summary>
    public class TrackChangesAttribute : System.Attribute
    {
        /// <summary>
        /// Constructor for the attribute
        /// </summary>
        public TrackChangesAttribute()
        {
        }
    }
}
