/*
 * Declares async operations that take a form response with metadata, or raw response JSON plus a
 * system URL, user id and auth token, and return a user, a user status, admin email addresses, a
 * success flag or nothing.
 */
using Administration.Data.Models.Structure;
using Synemex.Forms.Domain.Models;

namespace Synemex.Forms.Epad.Contracts;

public interface IAssessmentsService
{
  Task<User> HandleUserStore(FormResponseWithMetadata model, string? authToken);
  Task<UserStatus> GetUserStatus(Guid userStatusId);
  Task<List<string>> GetAdminEmailAddress(FormResponseWithMetadata model, string? authToken);
  Task<bool> SendMPReminderAsync(string? systemUrl, string? userId, string authToken, Guid remoteId, string emailMessage, string? responseJson);
  Task SendMPResponseAsync(string systemUrl, string? userId, string? authToken, string? responseJson);

  Task<bool> SendMPAssessorAsync(string? systemUrl, string? userId, string authToken, string? responseJson, string? assessorId,
    bool newUser, bool setUnverified, List<string> emailAddresses);
}
