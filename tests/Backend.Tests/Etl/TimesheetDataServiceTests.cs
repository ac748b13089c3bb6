using Microsoft.Extensions.Logging.Abstractions;
using Synemex.Etl.Data;
using Synemex.Etl.Data.Services;
using Xunit;

namespace Backend.Tests.Etl;

public class TimesheetDataServiceTests
{
    /// <summary>
    /// A connection string that SqlClient rejects fails before any connection is opened; the
    /// delete must not complete as if the timesheet had gone.
    /// </summary>
    [Fact]
    public async Task DeleteThatCannotReachTheDatabaseFails()
    {
        var service = new TimesheetDataService(new EtlConfiguration { ConnectionString = "not a connection string" },
            NullLogger<TimesheetDataService>.Instance);

        await Assert.ThrowsAnyAsync<Exception>(() => service.Delete(Guid.NewGuid()));
    }
}
