/*
 * Handles a published form template event and reports success as a bool.
 */
using Synemex.Events.Core;

namespace Synemex.Forms.Epad.Contracts;

public interface IMyProgressReferenceRepository
{
  Task<bool> HandleFormPublishedEvent(FormTemplatePublishedEvent theEvent);
}
