using Microsoft.Extensions.Logging;
using Synemex.Etl.Data.Models;
using Xunit;

namespace Backend.Tests.Etl;

public class OperationResultTests
{
    private class LevelLogger : ILogger
    {
        public List<LogLevel> Levels { get; } = new();
        public IDisposable BeginScope<TState>(TState state) => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter) => Levels.Add(logLevel);
    }

    /// <summary>
    /// A success is logged at Debug, a failure that can be ignored or was skipped at Information,
    /// any other failure at Warning.
    /// </summary>
    [Theory]
    [InlineData(true, false, false, false, LogLevel.Debug)]
    [InlineData(false, false, false, false, LogLevel.Warning)]
    [InlineData(false, true, false, false, LogLevel.Information)]
    [InlineData(false, false, true, false, LogLevel.Information)]
    [InlineData(true, false, false, true, LogLevel.Debug)]
    [InlineData(false, false, false, true, LogLevel.Warning)]
    public void LogsEachOutcomeAtItsLevel(bool success, bool ignoreFailure, bool skipped, bool softDelete, LogLevel expected)
    {
        var logger = new LevelLogger();

        var result = new OperationResult(success, "message", "id-1", "Role", logger, Guid.NewGuid(), ignoreFailure, softDelete: softDelete, skipped: skipped);

        Assert.Equal(new[] { expected }, logger.Levels);
        Assert.Equal(skipped, result.Skipped);
        Assert.Equal(softDelete, result.SoftDelete);
    }

    [Fact]
    public void ResultWithoutMessageKeepsUnknown()
    {
        Assert.Equal("unknown", new OperationResult(false, "id-1", "Role").Message);
    }
}
