namespace Synemex.Events.Core;

// The events published to Service Bus topics by the change raisers. Each carries only the
// EventBase fields; the consumers read the entity by its Id.

public class RoleEvent : EventBase
{
}

public class UserRoleEvent : EventBase
{
}

public class OrgEvent : EventBase
{
}

public class UserEvent : EventBase
{
}

public class UserOrgEvent : EventBase
{
}

public class AssignedProgressTrackerEvent : EventBase
{
}

public class ProgressTrackerEvidenceEvent : EventBase
{
}

public class ProgressTrackerMarkEvent : EventBase
{
}

public class ProgressTrackerWorkflowDeploymentCreatedEvent : EventBase
{
}

public class ProgressTrackerWorkflowDeploymentStageEvent : EventBase
{
}

public class FormResponseSubmittedEvent : EventBase
{
}

public class GradingSchemeEvent : EventBase
{
}

public class RubricEvent : EventBase
{
}
