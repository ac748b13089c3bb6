/*
 * Runs UserOrgRoleImporterService.DoAllAsync with only the role pipeline fed. RoleChanges supplies
 * two changes, RoleWriter answers every create and delete, and DataQuality reports whether an
 * entity has retries left. The theory then counts the RecordAsync calls, which mark the batch
 * done, and the failed attempts handed to the data quality service.
 */
using Microsoft.Extensions.Logging.Abstractions;
using Synemex.Etl.Data.Contracts;
using Synemex.Etl.Data.Models;
using Synemex.Events.Raise.Contracts;
using Synemex.Events.Raise.Models;
using Synemex.Events.Raise.Services;
using Xunit;

namespace Backend.Tests.Etl;

/// <summary>
/// A batch of changes is marked done when every write succeeded, or when every failed write has
/// used up its retries; otherwise the whole batch is read again on the next run.
/// </summary>
public class RetryLimitTests
{
    /// <summary>
    /// Hands back its list unchanged and counts each RecordAsync call instead of recording
    /// anything.
    /// </summary>
    private class RoleChanges : IGetChange<RoleChange>
    {
        public List<RoleChange> Changes { get; } = new();
        public int Recorded { get; private set; }
        public string DatabaseName => "myroles";
        public Task<IEnumerable<RoleChange>> GetChangesAsync() => Task.FromResult<IEnumerable<RoleChange>>(Changes);
        public Task RecordAsync()
        {
            Recorded++;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// One instance serves as both creator and deleter, so a failure depends only on whether the
    /// role Id is in Failing, whatever operation the importer chooses.
    /// </summary>
    private class RoleWriter : ICreateData<Role>, IDeleteData<Role>
    {
        public HashSet<string> Failing { get; } = new();
        public Task<OperationResult> CreateAsync(Role role) => Task.FromResult(Result(role));
        public Task<OperationResult> DeleteAsync(Role role) => Task.FromResult(Result(role));
        private OperationResult Result(Role role) => Failing.Contains(role.Id)
            ? new OperationResult(false, "failed", role.Id, "Role")
            : new OperationResult(true, role.Id, "Role");
    }

    private class DataQuality : IDataQualityService
    {
        public HashSet<Guid> Exhausted { get; } = new();
        public List<(Guid, string, string)> Calls { get; } = new();
        /// <summary>
        /// Logs every call and answers true for an entity in Exhausted, which the tests use to
        /// model a failure with no retries left.
        /// </summary>
        public Task<bool> RecordFailedAttempt(Guid entityId, string entityType, string message)
        {
            Calls.Add((entityId, entityType, message));
            return Task.FromResult(Exhausted.Contains(entityId));
        }
    }

    /// <summary>
    /// The Guids are shared by all cases, but each case builds fresh doubles, so no state carries
    /// over between cases.
    /// </summary>
    private static readonly Guid First = Guid.NewGuid();
    private static readonly Guid Second = Guid.NewGuid();

    /// <summary>
    /// In the second case both writes fail and only the first is out of retries, so nothing is
    /// recorded. In the third case both are out of retries, so the batch is recorded once.
    /// </summary>
    [Theory]
    [InlineData(false, false, false, false, 1)] // all written
    [InlineData(true, true, true, false, 0)]    // one of two failures may still be retried
    [InlineData(true, true, true, true, 1)]     // both failures have no retries left
    public async Task BatchIsMarkedDoneOnlyWhenNoFailureCanBeRetried(bool firstFails, bool secondFails, bool firstExhausted, bool secondExhausted, int expectedRecorded)
    {
        var changes = new RoleChanges();
        // The Ids are Guid strings. The Exhausted lookups only match if the importer passes the
        // same Guid values on.
        changes.Changes.Add(new RoleChange { Id = First.ToString(), Operation = "I", Name = "Assessor" });
        changes.Changes.Add(new RoleChange { Id = Second.ToString(), Operation = "U", Name = "Mentor" });
        var writer = new RoleWriter();
        if (firstFails) writer.Failing.Add(First.ToString());
        if (secondFails) writer.Failing.Add(Second.ToString());
        var dataQuality = new DataQuality();
        if (firstExhausted) dataQuality.Exhausted.Add(First);
        if (secondExhausted) dataQuality.Exhausted.Add(Second);

        // Arguments are positional. The empty change sources give the other pipelines no work, and
        // the test relies on the nulls beside them never being reached.
        var importer = new UserOrgRoleImporterService(NullLogger<UserOrgRoleImporterService>.Instance,
            Array.Empty<IGetChange<UserChange>>(), null, null, null, null, null, null, null,
            Array.Empty<IGetChange<OrganisationChange>>(), null, null, Array.Empty<IGetChange<UserOrganisationChange>>(), null,
            changes, writer, writer, null, Array.Empty<IGetChange<UserRoleChange>>(), dataQuality, null,
            Array.Empty<IGetChange<PlacementChange>>());

        await importer.DoAllAsync();

        Assert.Equal(expectedRecorded, changes.Recorded);
        // One failed attempt is reported for each failing write, whether or not its retries are
        // used up.
        Assert.Equal((firstFails ? 1 : 0) + (secondFails ? 1 : 0), dataQuality.Calls.Count);
        // Each report carries the entity type "Role" and the writer's failure message.
        Assert.All(dataQuality.Calls, call => Assert.Equal(("Role", "failed"), (call.Item2, call.Item3)));
    }
}
