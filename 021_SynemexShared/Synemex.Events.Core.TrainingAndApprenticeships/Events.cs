/*
 * Three events that carry only the EventBase fields, for apprenticeship and training records.
 */
namespace Synemex.Events.Core.TrainingAndApprenticeships;

public class ApprenticeshipRecordEvent : EventBase
{
}

public class ApprenticeshipTrainingRecordEvent : EventBase
{
}

public class TrainingRecordEvent : EventBase
{
}
