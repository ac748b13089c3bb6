/*
 * Implements the placements and timesheets contract against a remote API through an injected data
 * client. Each method checks systemUrl, builds a path from a base URL in the config plus ids and
 * comma-joined reference lists, calls FetchAsync, and deserializes the JSON reply with Json.NET
 * into API-shaped classes before copying them into the shared Epad models. A missing or literal
 * "null" reply gives an empty list, null or zero depending on the method, and one method throws
 * instead. The class keeps no state besides the config and client, so its methods can be called in
 * any order.
 */
using Synemex.Forms.Epad.Contracts;
using Synemex.Forms.Epad.Models;
using Synemex.Forms.Epad.MyProgress.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Synemex.Forms.Epad.MyProgress;

public class MyProgressPlacementsTimesheetsService : IPlacementsTimesheetsService
{
    /// <summary>
    /// Supplies the base path for each endpoint, which the methods prefix to their ids.
    /// </summary>
    private readonly MyProgressConfig _config;
    /// <summary>
    /// Carries out every remote call; each method passes the system URL, path, token, device id and
    /// a final string argument.
    /// </summary>
    private readonly IDataClient _dataClient;

    /// <summary>
    /// Stores the config and data client for all later calls; nothing is fetched here.
    /// </summary>
    public MyProgressPlacementsTimesheetsService(MyProgressConfig config, IDataClient dataClient)
    {
        _config = config;
        _dataClient = dataClient;
    }

    /// <summary>
    /// Fetches one user's details and reshapes them into an Epad holding organisation, student,
    /// current placement and responses.
    /// </summary>
    public async Task<Synemex.Forms.Epad.Models.Epad> GetStudentDetailsAsync(string systemUrl, string userId, string authToken, string deviceId)
    {
        // Rejects null or empty systemUrl with an ArgumentNullException before any request is
        // made.
        if (string.IsNullOrEmpty(systemUrl))
        {
            throw new ArgumentNullException("systemUrl must not be null");
        }
        
        if (_config == null && string.IsNullOrEmpty(_config.UserDetailsApiUrl))
        {
            throw new ArgumentNullException("MyProgress config settings must be configured with valid 'UserDetailsApiUrl' value");
        }

        // Builds the path as base plus user id, e.g. "{UserDetailsApiUrl}/u1" for user "u1", and
        // passes an empty string as the final argument.
        var response = await _dataClient.FetchAsync(systemUrl, $"{_config.UserDetailsApiUrl}/{userId}", authToken, deviceId, "");

        // A literal "null" text reply means no record, handled the same as no reply at all.
        if (response == null || response == "null")
        {
            return null;
        }

        var result = JsonConvert.DeserializeObject<MyprogressUserDetails>(response);

        if (result == null)
        {
            return null;
        }

        // Copies each response field by field into StudentResponses; if the reply has no Responses
        // list, Select throws ArgumentNullException.
        return new Synemex.Forms.Epad.Models.Epad
        {
            Organisation = result.Organisation,
            Student = result.Student,
            CurrentPlacement = result.CurrentPlacement,
            Responses = result.Responses.Select(r => new StudentResponses
            {
                ResponseId = r.ResponseId,
                FormId = r.FormId,
                DateCompleted = r.DateCompleted,
                Reference = r.Reference,
                Completions = r.Completions,
                Score = r.Score,
                TotalScore = r.TotalScore
            }).ToList()
        };
    }

    /// <summary>
    /// Asks which of the given group types the user may access and returns one CanAccessResult per
    /// grant in the reply.
    /// </summary>
    public async Task<List<CanAccessResult>> GetCanAccessResultAsync(string systemUrl, string userId, List<string> groupTypes, string authToken, string deviceId)
    {
        if (string.IsNullOrEmpty(systemUrl))
        {
            throw new ArgumentNullException("systemUrl must not be null");
        }

        if (_config == null && string.IsNullOrEmpty(_config.UserDetailsApiUrl))
        {
            throw new ArgumentNullException("MyProgress config settings must be configured with valid 'UserDetailsApiUrl' value");
        }

        // Sends the group types as a JSON array in the final FetchAsync argument, to the user's
        // "/canaccess" path.
        var response = await _dataClient.FetchAsync(systemUrl, $"{_config.UserDetailsApiUrl}/{userId}/canaccess", authToken, deviceId, JsonConvert.SerializeObject(groupTypes));

        if (response == null || response == "null")
        {
            return null;
        }

        // Copies the three grant fields across one to one; an empty JSON array gives an empty
        // list.
        var result = JsonConvert.DeserializeObject<List<MyprogressCanAccess>>(response)
                                  .Select(r =>
                                      new CanAccessResult
                                      {
                                          GroupTypeId = r.GroupTypeId,
                                          GroupType = r.GroupType,
                                          Reference = r.Reference
                                      }).ToList();

        if (result == null)
        {
            return null;
        }

        return result;
    }

    /// <summary>
    /// Fetches the user's placements under one reference and returns them in reverse of the order
    /// the API sent.
    /// </summary>
    public async Task<List<Placement>> GetPlacementsAsync(string systemUrl, string reference, string userId, string authToken, string deviceId)
    {
        if (string.IsNullOrEmpty(systemUrl))
        {
            throw new ArgumentNullException("systemUrl must not be null");
        }
        if (_config == null && string.IsNullOrEmpty(_config.PlacementApiUrl))
        {
            throw new ArgumentNullException("MyProgress config settings must be configured with valid 'PlacementApiUrl' value");
        }

        // Path puts the reference before the user id, e.g. "{PlacementApiUrl}/R1/u1".
        var response = await _dataClient.FetchAsync(systemUrl, $"{_config.PlacementApiUrl}/{reference}/{userId}", authToken, deviceId, "");

        if (response == null || response == "null")
        {
            // No reply gives an empty list rather than null, so callers can enumerate straight
            // away.
            return new List<Placement>();
        }

        // Copies each placement into a plain Placement; unlike GetAllPlacementsAsync this does not
        // copy Reference. Reverse then flips the API order, so the last item sent comes first.
        return JsonConvert.DeserializeObject<List<MyprogressPlacement>>(response)
                          .Select(p =>
                            new Placement
                            {
                                PlacementId = p.PlacementId,
                                Name = p.Name,
                                Desc = p.Desc,
                                Provider = p.Provider,
                                PlacementArea = p.PlacementArea,
                                Experience = p.Experience,
                                Tel = p.Tel,
                                Contact = p.Contact,
                                FireTel = p.FireTel,
                                InfoPack = p.InfoPack,
                                Start = p.Start,
                                End = p.End,
                                Hours = p.Hours,
                                NominatedContact = p.NominatedContact,
                                MpPlacementId = p.MpPlacementId,
                                MpLocationId = p.MpLocationId,
                                RecordedHours = p.RecordedHours,
                                PlacementUrl = p.PlacementUrl,
                                IsCurrent = p.IsCurrent,
                                Assessors = p.Assessors
                            }).Reverse().ToList();
    }

    /// <summary>
    /// Fetches every placement for the user across all references, reversed the same way as
    /// GetPlacementsAsync.
    /// </summary>
    public async Task<List<Placement>> GetAllPlacementsAsync(string systemUrl, string userId, string authToken, string deviceId)
    {
        if (string.IsNullOrEmpty(systemUrl))
        {
            throw new ArgumentNullException("systemUrl must not be null");
        }
        if (_config == null && string.IsNullOrEmpty(_config.PlacementApiUrl))
        {
            throw new ArgumentNullException("MyProgress config settings must be configured with valid 'PlacementApiUrl' value");
        }

        // Uses the fixed "student" segment, e.g. "{PlacementApiUrl}/student/u1", in place of a
        // reference.
        var response = await _dataClient.FetchAsync(systemUrl, $"{_config.PlacementApiUrl}/student/{userId}", authToken, deviceId, "");

        if (response == null || response == "null")
        {
            return new List<Placement>();
        }

        // Same copy as GetPlacementsAsync with Reference added, so each placement keeps the
        // reference it came from.
        return JsonConvert.DeserializeObject<List<MyprogressPlacement>>(response)
                          .Select(p =>
                            new Placement
                            {
                                PlacementId = p.PlacementId,
                                Name = p.Name,
                                Desc = p.Desc,
                                Provider = p.Provider,
                                PlacementArea = p.PlacementArea,
                                Experience = p.Experience,
                                Tel = p.Tel,
                                Contact = p.Contact,
                                FireTel = p.FireTel,
                                InfoPack = p.InfoPack,
                                Start = p.Start,
                                End = p.End,
                                Hours = p.Hours,
                                NominatedContact = p.NominatedContact,
                                MpPlacementId = p.MpPlacementId,
                                MpLocationId = p.MpLocationId,
                                RecordedHours = p.RecordedHours,
                                PlacementUrl = p.PlacementUrl,
                                IsCurrent = p.IsCurrent,
                                Assessors = p.Assessors,
                                Reference = p.Reference
                            }).Reverse().ToList();
    }

    /// <summary>
    /// Fetches flattened assessor-group rows and the user's recorded hours for the given references
    /// in one request. It merges the rows into one EpadUser per email address.
    /// </summary>
    public async Task<(List<EpadUser>, double)> GetAssessorsAndRecordedHoursForUserOnRefsAsync(string systemUrl, List<string> refs, string userId, string authToken, string deviceId)
    {
        if (string.IsNullOrEmpty(systemUrl))
        {
            throw new ArgumentNullException("systemUrl must not be null");
        }
        if (_config == null && string.IsNullOrEmpty(_config.AssessorsApiUrl))
        {
            throw new ArgumentNullException("MyProgress config settings must be configured with valid 'AssessorsApiUrl' value");
        }

        var assessors = new List<EpadUser>();

        // References go as a JSON array in the final FetchAsync argument, not in the path.
        var response = await _dataClient.FetchAsync(systemUrl, $"{_config.AssessorsApiUrl}/{userId}", authToken, deviceId, JsonConvert.SerializeObject(refs));

        // Only a null reply throws here; every other method returns empty, null or zero for no
        // reply.
        if (response == null)
        {
            throw new Exception("No assessor data available");
        }

        var result = JsonConvert.DeserializeObject<GroupsAndHours>(response);

        // Rows are read in order, and the result list grows as new email addresses appear.
        foreach (var group in result.assessorPlacement)
        {
            // Matches assessors by exact, case-sensitive email, so addresses that differ only by
            // case become two separate users.
            var existing = assessors.FirstOrDefault(g => g.EmailAddress == group.Email);
            if (existing != null)
            {
                // Adds a group to an existing assessor only when its id is new. For example, rows
                // (a@x, G1), (a@x, G2), (a@x, G1) give one user with groups G1 and G2.
                if (!existing.Groups.Any(g => g.Id == group.GroupId))
                {
                    existing.Groups.Add(new Group { Id = group.GroupId, Name = group.GroupName });
                }
            }
            else
            {
                // The first row seen for an email sets the user's id, name and role; later rows
                // for that email only add groups. The name is first and last name joined by one
                // space.
                assessors.Add(new EpadUser
                {
                    EmailAddress = group.Email,
                    Id = group.AssessorId,
                    Name = group.FirstName + " " + group.LastName,
                    Role = group.Role,
                    Groups = new List<Group>
                    {
                        new Group { Id = group.GroupId, Name = group.GroupName }
                    }
                });
            }
        };
        // Returns the merged assessors together with the hours total read from the same reply.
        return (assessors, result.recordedHours);
    }

    /// <summary>
    /// Fetches the user's total recorded hours across the given references as a single number.
    /// </summary>
    public async Task<double> GetRecordedHoursForUserOnRefsAsync(string systemUrl, List<string> refs, string userId, string authToken, string deviceId)
    {
        if (string.IsNullOrEmpty(systemUrl))
        {
            throw new ArgumentNullException("systemUrl must not be null");
        }
        if (_config == null && string.IsNullOrEmpty(_config.RecordedHoursApiUrl))
        {
            throw new ArgumentNullException("MyProgress config settings must be configured with valid 'RecordedHoursApiUrl' value");
        }

        // Joins references into the query string, e.g. refs ["R1","R2"] for user "u1" gives
        // "{RecordedHoursApiUrl}/u1?references=R1,R2". An empty list gives "references=" and a
        // null list throws.
        var response = await _dataClient.FetchAsync(systemUrl, $"{_config.RecordedHoursApiUrl}/{userId}?references={string.Join(",", refs.ToArray())}", authToken, deviceId, "");

        if (response == null || response == "null")
        {
            // No reply counts as zero hours rather than an error.
            return 0;
        }

        // Reads the raw reply as a number under the current culture, so the decimal separator
        // follows the thread culture. A non-numeric reply throws FormatException.
        return double.Parse(response);
    }

    /// <summary>
    /// Fetches recorded hours for several users on the given references and labels each result with
    /// partId.
    /// </summary>
    public async Task<List<PartRecordedHours>> GetRecordedHoursForUsersOnPartAsync(string systemUrl, string partId, List<string> refs, List<string> userIds, string authToken, string deviceId)
    {
        if (string.IsNullOrEmpty(systemUrl))
        {
            throw new ArgumentNullException("systemUrl must not be null");
        }
        if (_config == null && string.IsNullOrEmpty(_config.RecordedHoursApiUrl))
        {
            throw new ArgumentNullException("MyProgress config settings must be configured with valid 'RecordedHoursApiUrl' value");
        }

        // References are joined into the path, e.g. "{RecordedHoursApiUrl}/R1,R2", and user ids go
        // as a JSON array in the final argument. partId itself is not sent.
        var response = await _dataClient.FetchAsync(systemUrl, $"{_config.RecordedHoursApiUrl}/{string.Join(",", refs.ToArray())}", authToken, deviceId, JsonConvert.SerializeObject(userIds));

        if (response == null || response == "null")
        {
            return null;
        }

        // Builds new objects keeping only Total and UserId from the reply and sets PartId to the
        // partId argument.
        return JsonConvert.DeserializeObject<List<PartRecordedHours>>(response).Select(model => new PartRecordedHours
        {
            Total = model.Total,
            UserId = model.UserId,
            PartId = partId
        }).ToList();
    }

    /// <summary>
    /// Fetches the user's timesheets for the given references, each with its entries, and turns
    /// each entry date from text into DateTime.
    /// </summary>
    public async Task<List<Timesheet>> GetTimesheetsByUserAsync(string systemUrl, string userId, List<string> refs, string authToken, string deviceId)
    {
        if (string.IsNullOrEmpty(systemUrl))
        {
            throw new ArgumentNullException("systemUrl must not be null");
        }
        if (_config == null && string.IsNullOrEmpty(_config.TimesheetsApiUrl))
        {
            throw new ArgumentNullException("MyProgress config settings must be configured with valid 'TimesheetsApiUrl' value");
        }

        // Query string is built as in GetRecordedHoursForUserOnRefsAsync, under the timesheets
        // base path.
        var response = await _dataClient.FetchAsync(systemUrl, $"{_config.TimesheetsApiUrl}/{userId}?references={string.Join(",", refs.ToArray())}", authToken, deviceId, "");

        if (response == null || response == "null")
        {
            return null;
        }

        // Copies each timesheet and its entries. A timesheet with no Entries list makes Select
        // throw ArgumentNullException. EntryDate is parsed with the current culture, so day and
        // month order depends on the thread culture, and text that does not parse throws
        // FormatException.
        return JsonConvert.DeserializeObject<List<MyprogressTimesheet>>(response)
                          .Select(t =>
                            new Timesheet
                            {
                                UserId = t.UserId,
                                PlacementId = t.PlacementId,
                                PlacementProvider = t.PlacementProvider,
                                PlacementHours = t.PlacementHours,
                                TotalHours = t.TotalHours,
                                PlacementArea = t.PlacementArea,
                                MpPlacementId = t.MpPlacementId,
                                MpLocationId = t.MpLocationId,
                                StartDate = t.StartDate,
                                EndDate = t.EndDate,
                                Entries = t.Entries
                                .Select(e =>
                                    new Entry
                                    {
                                        Id = e.Id,
                                        Duration = e.Duration,
                                        MentorName = e.MentorName,
                                        MentorEmail = e.MentorEmail,
                                        ActivityType = e.ActivityType,
                                        EntryDate = DateTime.Parse(e.EntryDate, CultureInfo.CurrentCulture),
                                        IncludeInTotal = e.IncludeInTotal
                                    }).ToList()
                            }).ToList();
    }

    /// <summary>
    /// Fetches proficiencies for the given form templates and users.
    /// </summary>
    public async Task<List<Proficiencies>> GetProficienciesForFormTemplateAsync(string systemUrl, List<string> formTemplateIds, List<string> userIds, string authToken, string deviceId)
    {
        if (string.IsNullOrEmpty(systemUrl))
        {
            throw new ArgumentNullException("systemUrl must not be null");
        }
        if (_config == null && string.IsNullOrEmpty(_config.ProficienciesApiUrl))
        {
            throw new ArgumentNullException("MyProgress config settings must be configured with valid 'ProficienciesApiUrl' value");
        }

        // Template ids are comma-joined into the path, and user ids go as a JSON array in the
        // final argument.
        var response = await _dataClient.FetchAsync(systemUrl, $"{_config.ProficienciesApiUrl}/{string.Join(",", formTemplateIds.ToArray())}", authToken, deviceId, JsonConvert.SerializeObject(userIds));

        if (response == null || response == "null")
        {
            return null;
        }

        // Unlike the other methods, the reply deserializes straight into the shared model with no
        // field-by-field copy.
        return JsonConvert.DeserializeObject<List<Proficiencies>>(response);
    }

    /// <summary>
    /// Fetches the nominated assessors for one person under one reference.
    /// </summary>
    public async Task<List<NominatedAssessor>> GetNominatedAssessorsAsync(string systemUrl, string whoForId, string reference, string authToken, string deviceId)
    {
        if (string.IsNullOrEmpty(systemUrl))
        {
            throw new ArgumentNullException("systemUrl must not be null");
        }
        if (_config == null && string.IsNullOrEmpty(_config.NominatedAssessorsApiUrl))
        {
            throw new ArgumentNullException("MyProgress config settings must be configured with valid 'NominatedAssessorsApiUrl' value");
        }

        // Path takes the form "{NominatedAssessorsApiUrl}/{whoForId}/reference/{reference}".
        var response = await _dataClient.FetchAsync(systemUrl, $"{_config.NominatedAssessorsApiUrl}/{whoForId}/reference/{reference}", authToken, deviceId, "");

        if (response == null || response == "null")
        {
            // No reply gives an empty list, as in the placement methods.
            return new List<NominatedAssessor>();
        }

        // Deserializes straight into the shared model; ToList then copies the deserialized list
        // into a new list.
        return JsonConvert.DeserializeObject<List<NominatedAssessor>>(response).ToList();
    }
}
