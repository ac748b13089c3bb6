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
}

public interface ICreateBulkData<T>
{
}
