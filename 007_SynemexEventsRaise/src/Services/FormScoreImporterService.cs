/*
 * Turns tracked form score rows from each registered database into score updates.
 * HandleFormScoresAsync goes through every IGetChange<FormScoreChange> in turn. For each one it
 * reads the pending changes, keeps inserts and updates as FormResponseScore items, passes them to
 * IHandleFormResponses, and only then stores the read version through RecordAsync. A failure in
 * one database is logged with that database's name, and the loop moves on to the next source.
 */
using Microsoft.Extensions.Logging;
using Synemex.Etl.Core;
using Synemex.Etl.Data.Contracts;
using Synemex.Events.Raise.Contracts;
using Synemex.Events.Raise.Models;

namespace Synemex.Events.Raise.Services
{
    public class FormScoreImporterService : IFormScoreImporterService
    {
        private readonly ILogger _logger;
        private readonly IEnumerable<IGetChange<FormScoreChange>> _formScoreChangeServices;
        private readonly IHandleFormResponses _formResponseHandler;

        public FormScoreImporterService(ILogger<FormScoreImporterService> logger, IEnumerable<IGetChange<FormScoreChange>> formScoreChangeServices, IHandleFormResponses formResponseHandler)
        {
            _logger = logger;
            _formScoreChangeServices = formScoreChangeServices;
            _formResponseHandler = formResponseHandler;
        }

        public async Task HandleFormScoresAsync()
        {
            try
            {
                foreach (var changeService in _formScoreChangeServices)
                {
                    await FormScoresInternalAsync(changeService);

                }

            }
            catch (Exception exp)
            {
                // Reached only by an exception that escapes the per-database catch, such as one
                // thrown while enumerating the injected change services.
                _logger.LogError(exp, "Problem handling form scores");
            }
        }

        private async Task FormScoresInternalAsync(IGetChange<FormScoreChange> changeService)
        {
            try
            {
                var formScoreChanges = await changeService.GetChangesAsync();
                // With no changes, RecordAsync is not called, so the stored version stays put and
                // the next run starts from the same version.
                if (!formScoreChanges.Any())
                {
                    return;
                }
                // Deletes are dropped here, yet RecordAsync below still moves the stored version
                // past them, so they are not seen again.
                var usersToProcess = formScoreChanges.Where(uc => uc.IsInsert || uc.IsUpdate).Select(uc => new FormResponseScore
                {
                    ActualScore = uc.ActualScore,
                    AllocatedAssessmentId = uc.AllocatedAssessmentId,
                    Origin = uc.Origin,
                    TotalScore = uc.TotalScore,
                    StudentId = uc.StudentId,
                    RemoteId = uc.RemoteId,
                    TenantId = uc.TenantId
                }).ToList();

                await _formResponseHandler.UpdateWithScoresAsync(usersToProcess, false);
                // Skipped when UpdateWithScoresAsync throws, because control jumps to the catch;
                // the same changes are then read again on the next run.
                await changeService.RecordAsync();
            }
            catch (Exception exp)
            {
                _logger.LogError(exp, $"Problem handling form scores for database {changeService.DatabaseName}");
            }
        }
    }
}
