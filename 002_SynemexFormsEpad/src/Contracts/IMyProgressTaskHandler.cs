/*
 * Queues a response task from a URL, user id, token, model and serializer options.
 */
using System.Text.Json;

namespace Synemex.Forms.Epad.Contracts;

public interface IMyProgressTaskHandler
{
  Task QueueMpResponseTask(string mpUrl, string whoForId, string authToken, object model, JsonSerializerOptions options);
}
