namespace SYNEMEX.Database.DAO.Interfaces
{
    /// <summary>
    /// An entity whose [TrackChanges] properties are audited on save; Comment is stored with each audit row.
    /// </summary>
    public interface ITrackedChanges
    {
        string Comment { get; set; }
    }
}
