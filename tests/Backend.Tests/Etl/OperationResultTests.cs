/*
 * Checks that an OperationResult writes exactly one log entry when it is constructed, at a level
 * set by its success and ignore-failure flags.
 */
using Microsoft.Extensions.Logging;
using Synemex.Etl.Data.Models;
using Xunit;

namespace Backend.Tests.Etl;

public class OperationResultTests
{
    /// <summary>
    /// Keeps only the level of each call. IsEnabled returns true, so no level is filtered out
    /// before Log is reached.
    /// </summary>
    private class LevelLogger : ILogger
    {
        public List<LogLevel> Levels { get; } = new();
        public IDisposable BeginScope<TState>(TState state) => null;
        public bool IsEnabled(LogLevel logLevel) => true;
        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter) => Levels.Add(logLevel);
    }

    /// <summary>
    /// A success is logged at Debug, a failure that can be ignored at Information, any other
    /// failure at Warning.
    /// </summary>
    [Theory]
    [InlineData(true, false, LogLevel.Debug)]
    [InlineData(false, false, LogLevel.Warning)]
    [InlineData(false, true, LogLevel.Information)]
    public void LogsEachOutcomeAtItsLevel(bool success, bool ignoreFailure, LogLevel expected)
    {
        var logger = new LevelLogger();

        new OperationResult(success, "message", "id-1", "Role", logger, Guid.NewGuid(), ignoreFailure);

        Assert.Equal(new[] { expected }, logger.Levels);
    }
}
