namespace SYNEMEX.Database.DAO.Auditing
{
    /// <summary>
    /// This attribute marks a property as being a unique and key identifier of the over-arching object
    /// In most cases this will be a plain id property - but the single instance of this attribute
    /// and not much else is used to force a note.
    /// </summary>
    public class TrackChangeRecordIdAttribute : System.Attribute
    {
        /// <summary>
        /// Constructor for the attribute
        /// </summary>
        public TrackChangeRecordIdAttribute() { }
    }
}
