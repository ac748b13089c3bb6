/*
 * Queues cancellable async work items; DequeueAsync awaits the next one, which may be null.
 */
namespace Synemex.Forms.Epad.Contracts;

public interface IBackgroundTaskQueue
{
    void QueueBackgroundWorkItem(Func<CancellationToken, Task> workItem);

    Task<Func<CancellationToken, Task>?> DequeueAsync(CancellationToken cancellationToken);
  
}
