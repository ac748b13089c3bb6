/*
 * Connects form responses to a remote assessments API and to local user, role, organisation and
 * placement data. The send methods build paths under the configured AssessmentsApiUrl and pass
 * them to the data client with a system URL. A call counts as successful only when the returned
 * body parses as boolean true. SendMPResponseAsync runs its post in the background, throttled by a
 * semaphore shared across calls on the instance. HandleUserStore finds or creates the assessor
 * user by email and then links that user to the allocation. GetAdminEmailAddress gathers the
 * addresses of admin-visibility users in the provider organisation.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Administration.Data.Contracts;
using Administration.Data.Models.Structure;
using Synemex.Forms.Domain;
using Synemex.Forms.Domain.Models;
using Synemex.Forms.Epad.Contracts;
using Synemex.Forms.Epad.MyProgress.Models;

using Synemex.Security.Core;
using SYNEMEX.Cache.Core.Contracts;
using Synemex.UserGetService.Client;

namespace Synemex.Forms.Epad.MyProgress;

public class MyProgressAssessmentsService : IAssessmentsService
{
    private readonly MyProgressConfig _config;
    private readonly IDataClient _dataClient;
    private readonly UserGetMicroserviceDataClient _userGetDataClient;
    private readonly IUserDataService _usersDataClient;
    private readonly IUserStatusDataService _userStatusDataClient;
    private readonly IRoleDataService _roleDataService;
    private readonly IOrganisationDataService _organisationDataService;
    protected readonly IRequestContext RequestContext;
    private readonly IMyProgressPlacementRepository _myProgressPlacementRepository;
    private readonly ICacheService _cacheService;
    
    /// <summary>
    /// Matches property names case-insensitively and accepts trailing commas; the constructor
    /// appends a custom converter to these options.
    /// </summary>
    private readonly JsonSerializerOptions _jsonSerializerOptions = new()
    {
        PropertyNameCaseInsensitive = true,
        AllowTrailingCommas = true,
    };

    /// <summary>
    /// Shared by every background send on this instance, allowing at most 10 posts to run at once.
    /// </summary>
    private readonly SemaphoreSlim _semaphore = new(10); 
    
    public MyProgressAssessmentsService(MyProgressConfig config, IDataClient dataClient, IUserDataService userDataService,
        IMyProgressPlacementRepository myProgressPlacementRepository, IRequestContext requestContext,
        IRoleDataService roleDataService, IOrganisationDataService organisationDataService,
        IUserStatusDataService userStatusDataService,  UserGetMicroserviceDataClient userGetDataClient, ICacheService cacheService)
    {
        _config = config;
        _dataClient = dataClient;
        _usersDataClient = userDataService;
        _jsonSerializerOptions.Converters.Add(new AuthoringJsonConverter());
        RequestContext = requestContext;
        _myProgressPlacementRepository = myProgressPlacementRepository;
        _roleDataService = roleDataService;
        _organisationDataService = organisationDataService;
        _userStatusDataClient = userStatusDataService;
        _userGetDataClient = userGetDataClient;
        _cacheService = cacheService;
    }

    /// <summary>
    /// Returns before the post happens: the Task.Run result is discarded and nothing is awaited.
    /// Validation and transport errors thrown inside are caught and written to the console, so the
    /// caller never sees them.
    /// </summary>
    public async Task SendMPResponseAsync(string systemUrl, string userId, string authToken, string responseJson)
    {
        _ = Task.Run(async () => {
            // The wait is outside the try, so the finally below releases only a slot that was
            // actually acquired.
            await _semaphore.WaitAsync();
            try {
                if (string.IsNullOrEmpty(systemUrl)) {
                    throw new ArgumentNullException(nameof(systemUrl) + " must not be null");
                }
                if (_config == null || string.IsNullOrEmpty(_config.AssessmentsApiUrl)) {
                    throw new ArgumentNullException("MyProgress config settings must be configured with a valid 'AssessmentsApiUrl' value");
                }
                // Example: with base "api/assess" and userId "u1" this gives
                // "api/assess/u1/submitResponse", and the client then prefixes the system URL.
                string apiUrl = _config.AssessmentsApiUrl + "/" + userId + "/submitResponse";
                var response = await _dataClient.SendAsync(systemUrl, apiUrl, authToken, responseJson);
                
                // Any body other than a case-insensitive "true" is reported as a failure. The
                // client throws on a non-success status, and the catch below handles that.
                if (!bool.TryParse(response, out var result) || !result) {
                    Console.WriteLine("Failed to send response.");
                }
            } catch (Exception ex) {
                Console.WriteLine($"Error in fire-and-forget SendMPResponse: {ex.Message}");
            } finally {
                _semaphore.Release();
            }
        });
    }
    
    /// <summary>
    /// Unlike SendMPResponseAsync, this awaits the call and lets validation and transport
    /// exceptions reach the caller.
    /// </summary>
    public async Task<bool> SendMPReminderAsync(string systemUrl, string userId, string authToken, Guid remoteId, string emailMessage, string responseJson)
    {
        if (string.IsNullOrEmpty(systemUrl)) {
            throw new ArgumentNullException(nameof(systemUrl) + " must not be null");
        }
        if (_config == null || string.IsNullOrEmpty(_config.AssessmentsApiUrl)) {
            throw new ArgumentNullException("MyProgress config settings must be configured with valid 'AssessmentsApiUrl' value");
        }
        var apiUrl = $"{_config.AssessmentsApiUrl}/emailForLater/remind";
        // Serialised with default options, so the property names go out exactly as written here.
        var content = JsonSerializer.Serialize(new
        {
            RemoteId = remoteId, UserId = userId, EmailMessage = emailMessage, ResponseContent = responseJson
        });
        var response = await _dataClient.SendAsync(systemUrl, apiUrl, authToken, content);
        return bool.TryParse(response, out var result) && result;
    }

    public async Task<UserStatus> GetUserStatus(Guid userStatusId)
    {
        return await _userStatusDataClient.GetUserStatus(userStatusId);
    }
    
    public async Task<List<string>> GetAdminEmailAddress(FormResponseWithMetadata model, string authToken)
    {
        // Requires AllocationId to have a value. When the allocation has no provider, it falls
        // back to the request context's first organisation id, which must parse as a Guid.
        var orgId = await _myProgressPlacementRepository.GetProviderIdByAllocation(model.AllocationId.Value) ??  new Guid(RequestContext.OrganisationIds.First());
        
        var org = await _organisationDataService.GetOrganisationByIdAsyncNonHierarchy(orgId);
        
        if (org != null)
        {
            // Only roles with Admin visibility count. Each one is queried separately for users in
            // the resolved organisation.
            var roles = (await _roleDataService.GetAllRolesNonHierarchy()).Where(a => a.Visibility == RoleVisibility.Admin).Select(a => a.RoleId).ToList();

            var emailAddress = new List<string>();
            
            foreach (var roleId in roles)
            {
                var userIds = await _userGetDataClient.GetUserIdsForRoleAndOrg(RequestContext.TenantId, new List<Guid>{org.OrganisationId}, roleId.ToString());

                foreach (var userId in userIds)
                {
                    var users = await _userGetDataClient.GetUsersAsync(RequestContext.TenantId, userIds, true);
                    
                    emailAddress.AddRange(users.Select(a => a.Email));
                }
            }

            if (emailAddress.Any())
            {
                // Distinct removes addresses that turn up more than once across the role and user
                // lookups.
                return emailAddress.Distinct().ToList();
            }
        }

        // An empty list means either no organisation was found or no admin users had addresses.
        return new List<string>();
    }

    /// <summary>
    /// Looks up the assessor by email in the current tenant. If no user is found, one is created;
    /// otherwise that user's cache entries are cleared. The user is then linked to the allocation
    /// when the ids allow it.
    /// </summary>
    public async Task<User?> HandleUserStore(FormResponseWithMetadata model, string authToken)
    {
           var user = await _usersDataClient.GetSimpleUserByEmail(RequestContext.TenantId, model.AssessorEmailAddress);

           // The observed student id takes precedence over the submitter id. The result is null
           // only when both are null.
           var submitterOrgId = model.ObservedStudentId ?? model.SubmitterId; 
           
           var roles = await _roleDataService.GetAllRolesNonHierarchy();

           // Role ids are compared in their string form. First throws if AllocationRoleId matches
           // no role, even when an existing user is found.
           var role = roles.First(a => a.RoleId.ToString() == model.AllocationRoleId);
                
            if (user == null)
            {

                var orgId = await _myProgressPlacementRepository.GetProviderIdByAllocation(model.AllocationId.Value) ??  new Guid(RequestContext.OrganisationIds.First());

                // Example: "Ann Marie Lee" gives first name "Ann" and last name "Lee", dropping
                // the middle parts. A single word such as "Ann" is used for both names.
                var nameParts = model.AssessorName.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                var firstName = model.AssessorName;
                var lastName = model.AssessorName;
                if (nameParts.Length >= 2)
                {
                    firstName = nameParts[0];
                    lastName = nameParts[^1];
                }
                // UserStatusId is set only when CreateAssessorUnverified is true, and
                // AssessorStatusId must then parse as a Guid.
                user = new User
                {
                    OrganisationId = orgId,
                    RoleId = role.RoleId,
                    Reference = model.AssessorEmailAddress,
                    FirstName = new TranslatedProperty { { RequestContext.DefaultLocalizationKey, firstName } },
                    LastName = new TranslatedProperty { { RequestContext.DefaultLocalizationKey, lastName } },
                    Name = new TranslatedProperty { { RequestContext.DefaultLocalizationKey, model.AssessorName } },
                    Email = model.AssessorEmailAddress,
                    Emails = [],
                    Archived = false,
                    Integrated = false,
                    CustomProperties = [],
                    Groups = [],
                    UserStatusId = model.CreateAssessorUnverified ? new Guid(model.AssessorStatusId) : null
                };


                // Passes the default Guid as the last argument when neither the observed student
                // id nor the submitter id is present.
                user = await _usersDataClient.CreateUserNoHierarchy(user, authToken, RequestContext.TenantId, false, false, submitterOrgId.GetValueOrDefault());
            }
            else
            {
               // Clears the cached entries keyed by this existing user's id and raises the
               // matching event.
               await _cacheService.ClearCacheKeysAndRaiseEventAsync(RequestContext.TenantId, user.UserId.ToString());
            }
                
            // The relationship is added only when the user exists and both the allocation and
            // submitter ids are present.
            if (user != null && model.AllocationId.HasValue && submitterOrgId.HasValue)
            {
                await _myProgressPlacementRepository.AddRelationshipUser(submitterOrgId.Value, model.AllocationId.Value, user.UserId, model.Id, model.AllocationRelationshipId);
            }
            return user;
    }
    
    /// <summary>
    /// For a new assessor, posts a wrapper holding the recipient addresses, the response and the
    /// unverified flag to the create endpoint. Otherwise it posts the raw response JSON to the
    /// assessor update endpoint.
    /// </summary>
    public async Task<bool> SendMPAssessorAsync(string systemUrl, string userId, string authToken, string responseJson, string assessorId, bool newuser, bool setAsUnverified, List<string> emailAddresses)
    {
        if (string.IsNullOrEmpty(systemUrl)) {
            throw new ArgumentNullException(nameof(systemUrl) + " must not be null");
        }
        if (_config == null || string.IsNullOrEmpty(_config.AssessmentsApiUrl)) {
            throw new ArgumentNullException("MyProgress config settings must be configured with valid 'AssessmentsApiUrl' value");
        }

        if (newuser)
        {
            var data = new AssessorCreateModel()
            {
                EmailAddresses = emailAddresses,
                ResponseContent = responseJson,
                SetAsUnverified = setAsUnverified
            };
            var content = JsonSerializer.Serialize(data);
            // Example: base "x", userId "u", assessorId "a" gives "x/u/assessorcreate/a/". The
            // update path below has no trailing slash.
            var apiUrl = $"{_config.AssessmentsApiUrl}/{userId}/assessorcreate/{assessorId}/";
            var response = await _dataClient.SendAsync(systemUrl, apiUrl, authToken, content);
            return bool.TryParse(response, out var result) && result;
        }
        
        var apiUrlUpdate = $"{_config.AssessmentsApiUrl}/{userId}/assessor/{assessorId}";
        var responseUpdate = await _dataClient.SendAsync(systemUrl, apiUrlUpdate, authToken, responseJson);
        return bool.TryParse(responseUpdate, out var resultUpdate) && resultUpdate;
    }
    
}
