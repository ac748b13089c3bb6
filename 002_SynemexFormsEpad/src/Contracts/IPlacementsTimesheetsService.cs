/*
 * Declares the contract for reading a learner's details, access rights, placements, assessors,
 * recorded hours, timesheets, proficiencies and nominated assessors from a remote system. Every
 * method takes the target system URL plus an auth token and device id, so an implementation holds
 * no session of its own and each call stands alone. One method returns assessors and recorded
 * hours together as a tuple, so a caller needing both makes a single request.
 */
using Synemex.Forms.Epad.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Synemex.Forms.Epad.Contracts;

public interface IPlacementsTimesheetsService
{
    Task<Models.Epad> GetStudentDetailsAsync(string systemUrl, string userId, string authToken, string deviceId);
    Task<List<CanAccessResult>> GetCanAccessResultAsync(string systemUrl, string userId, List<string> groupTypes, string authToken, string deviceId);
    Task<List<Placement>> GetPlacementsAsync(string systemUrl, string reference, string userId, string authToken, string deviceId);
    Task<List<Placement>> GetAllPlacementsAsync(string systemUrl, string userId, string authToken, string deviceId);
    Task<(List<EpadUser>, double)> GetAssessorsAndRecordedHoursForUserOnRefsAsync(string systemUrl, List<string> refs, string userId, string authToken, string deviceId);
    Task<double> GetRecordedHoursForUserOnRefsAsync(string systemUrl, List<string> refs, string userId, string authToken, string deviceId);
    Task<List<PartRecordedHours>> GetRecordedHoursForUsersOnPartAsync(string systemUrl, string partId, List<string> refs, List<string> userIds, string authToken, string deviceId);
    Task<List<Timesheet>> GetTimesheetsByUserAsync(string systemUrl, string userId, List<string> refs, string authToken, string deviceId);
    Task<List<Proficiencies>> GetProficienciesForFormTemplateAsync(string systemUrl, List<string> formTemplateIds, List<string> userIds, string authToken, string deviceId);
    Task<List<NominatedAssessor>> GetNominatedAssessorsAsync(string systemUrl, string whoForId, string reference, string authToken, string deviceId);
}
