/*
 * Holds a workflow stage record whose State, Scopes and ExecutionLog properties carry JSON text,
 * and converts it into domain objects. ToStage reads a stage name from State. GetUserId and
 * GetAssignmentId read values from the first element of the Scopes array. ToChanges builds one
 * completed-stage change per ExecutionLog entry and calls GetUserId for each one.
 */
using Synemex.Events.Raise.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace Synemex.Events.Raise
{
    public class WorkflowStageTemp : ChangeBase
    {
        public string StageId { get; set; }

        public string TenantId { get; set; }

        public string Scopes { get; set; }

        public string State { get; set; }

        public string ExecutionLog { get; set; }

        public string DeploymentId { get; set; }

        /// <summary>
        /// Compares all six properties by string value; a null argument gives false.
        /// </summary>
        public bool Equals(WorkflowStageTemp other)
        {
            return other != null &&
                StageId == other.StageId &&
                TenantId == other.TenantId &&
                Scopes == other.Scopes &&
                State == other.State &&
                ExecutionLog == other.ExecutionLog &&
                DeploymentId == other.DeploymentId;
        }

        /// <summary>
        /// Hashes the same six properties that Equals compares, so equal instances get equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode()
        {
            return HashCode.Combine(StageId, TenantId, Scopes, State, ExecutionLog, DeploymentId);
        }

        public DeploymentStage ToStage()
        {
            // When State has no "name" property, the dynamic lookup gives null and Name becomes an
            // empty string.
            dynamic jObject = JObject.Parse(State);
            return new DeploymentStage
            {
                Id = StageId,
                Name = jObject.name != null ? (string)jObject.name : string.Empty
            };
        }

        public string GetUserId()
        {
            if (Scopes == null)
            {
                return string.Empty;
            }

            dynamic jArray = JArray.Parse(Scopes);
            // Only the first scope's Variables.forId is read; a null at any link of that path
            // gives an empty string.
            if (jArray != null && jArray[0] != null && jArray[0].Variables != null && jArray[0].Variables.forId != null && jArray[0].Variables.forId.Value != null)
            {
                return (string)jArray[0].Variables.forId.Value;
            }
            return string.Empty;
        }

        public string GetAssignmentId()
        {
            if (Scopes == null)
            {
                return string.Empty;
            }

            dynamic jArray = JArray.Parse(Scopes);
            // Follows the same path as GetUserId but reads assignmentDeployedToUserId.
            if (jArray != null && jArray[0] != null && jArray[0].Variables != null && jArray[0].Variables.assignmentDeployedToUserId != null && jArray[0].Variables.assignmentDeployedToUserId.Value != null)
            {
                return (string)jArray[0].Variables.assignmentDeployedToUserId.Value;
            }
            return string.Empty;
        }

        public List<ProgressTrackerWorkflowStageCompletedChange> ToChanges()
        {
            List<ProgressTrackerWorkflowStageCompletedChange> changes = new List<ProgressTrackerWorkflowStageCompletedChange>();
            // A log of three entries gives three changes that share DeploymentId, TenantId and
            // UserId. TenantId must parse as a Guid, and each entry's Timestamp must convert to
            // DateTime.
            foreach (dynamic executionStage in JArray.Parse(ExecutionLog))
            {
                changes.Add(new ProgressTrackerWorkflowStageCompletedChange
                {
                    StageId = (string)executionStage.ActivityId,
                    DeploymentId = DeploymentId,
                    TenantId = Guid.Parse(TenantId),
                    UserId = GetUserId(),
                    CompletedOn = (DateTime)executionStage.Timestamp,
                    Operation = "U"
                });
            }
            return changes;
        }
    }
}
