using Synemex.Etl.Data.Models;

namespace Synemex.Etl.Data.Contracts;

/// <summary>
/// Writes one entity to the warehouse; the outcome comes back as an OperationResult.
/// </summary>
public interface ICreateData<T>
{
    Task<OperationResult> CreateAsync(T entity);
}

public interface IUpdateData<T>
{
    Task<OperationResult> UpdateAsync(T entity);
}

public interface IDeleteData<T>
{
    Task<OperationResult> DeleteAsync(T entity);
}

public interface IUpsertData<T>
{
    Task<OperationResult> UpsertAsync(T entity);
}

/// <summary>
/// Loads many entities at once: staged into a *Raw table by bulk copy, then merged.
/// </summary>
public interface ICreateBulkData<T>
{
    Task CreateAsync(List<T> entities);
}
