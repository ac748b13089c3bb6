/*
 * Hands MP response sends to a background queue so the caller does not wait for the HTTP work.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Synemex.Forms.Epad.Contracts;

namespace Synemex.Forms.Epad.MyProgress;

public class MyProgressTaskHandler : IMyProgressTaskHandler
{
    private readonly IBackgroundTaskQueue _taskQueue;
    private readonly IAssessmentsService _assessmentsService;
    private readonly ILogger<MyProgressTaskHandler> _logger;

    public MyProgressTaskHandler(IBackgroundTaskQueue taskQueue, IAssessmentsService assessmentsService, ILogger<MyProgressTaskHandler> logger)
    {
        _taskQueue = taskQueue;
        _assessmentsService = assessmentsService;
        _logger = logger;
    }

    /// <summary>
    /// Returns as soon as the work item is queued. The model is serialised when the item runs, not
    /// when it is queued, so any later changes to it are what get sent. Send failures are logged
    /// and swallowed, so the caller never sees them.
    /// </summary>
    public async Task QueueMpResponseTask(string mpUrl, string whoForId, string authToken, object model, JsonSerializerOptions options)
    {
        _taskQueue.QueueBackgroundWorkItem(async token =>
        {
            // This message is written when the queued item starts running, not when it is queued.
            _logger.LogInformation("Queueing background task for {WhoForId} at {Time}", whoForId, DateTime.UtcNow);

            try
            {
                string body = JsonSerializer.Serialize(model, options);
                await _assessmentsService.SendMPResponseAsync(mpUrl, whoForId, authToken, body);
                _logger.LogInformation("Successfully sent MP response for {WhoForId} at {Time}", whoForId, DateTime.UtcNow);
            }
            catch(Exception ex)
            {
                _logger.LogError(ex, "Problem sending MP response for {WhoForId}", whoForId);
            }
        });
        
    }
}
