/*
 * Queues async work items on an unbounded channel. Producers add delegates without waiting. A
 * consumer awaits DequeueAsync, receives the items in the order they were written, and calls each
 * one with its own cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Synemex.Forms.Epad.Contracts;

/// <summary>
/// Taken from https://learn.microsoft.com/en-us/aspnet/core/fundamentals/host/hosted-services
/// </summary>
using System;
using System.Threading.Channels;

public class BackgroundTaskQueue : IBackgroundTaskQueue
{
    private readonly Channel<Func<CancellationToken, Task>> _queue;

    public BackgroundTaskQueue()
    {
        _queue = Channel.CreateUnbounded<Func<CancellationToken, Task>>();
    }

    public void QueueBackgroundWorkItem(
        Func<CancellationToken, Task> workItem)
    {
        if (workItem == null)
        {
            throw new ArgumentNullException(nameof(workItem));
        }

        // The channel is unbounded and nothing here completes its writer, so this write does not
        // wait for space.
        _queue.Writer.TryWrite(workItem);
    }

    public async Task<Func<CancellationToken, Task>> 
        DequeueAsync(CancellationToken cancellationToken)
    {
        // Waits until an item is available. If the token is cancelled first, this throws
        // OperationCanceledException.
        var workItem = await _queue.Reader.ReadAsync(cancellationToken);

        return workItem;
    }
}
