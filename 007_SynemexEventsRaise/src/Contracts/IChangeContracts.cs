namespace Synemex.Events.Raise.Contracts;

/// <summary>
/// Stores, per table, the change-tracking version up to which changes have been handled.
/// </summary>
public interface IRecordChange
{
    Task UpdateChangeVersionAsync(string tableName, string connectionString, long version);
}

/// <summary>
/// Reads the changes of one table in one source database since the last recorded version.
/// RecordAsync marks them handled.
/// </summary>
public interface IGetChange<T>
{
    string DatabaseName { get; }

    Task<IEnumerable<T>> GetChangesAsync();

    Task RecordAsync();
}

/// <summary>
/// Publishes events of one type.
/// </summary>
public interface IRaiseChange<TEvent>
{
    Task RaiseAsync(TEvent theEvent);

    Task RaiseAsync(IEnumerable<TEvent> theEvents);
}

/// <summary>
/// Imports users, organisations, placements, memberships and roles from the source databases.
/// </summary>
public interface IUserOrgRoleImporterService
{
    Task DoAllAsync();
}

/// <summary>
/// Imports form scores from the MyProgress databases.
/// </summary>
public interface IFormScoreImporterService
{
    Task HandleFormScoresAsync();
}
