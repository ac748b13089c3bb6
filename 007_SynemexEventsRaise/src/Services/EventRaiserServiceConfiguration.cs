/*
 * Carries one event raiser's settings. The topic name and feature flag name are fixed at
 * construction, while the application and service names can be set afterwards.
 */
namespace Synemex.Events.Raise.Services
{
    public class EventRaiserServiceConfiguration
    {
        public EventRaiserServiceConfiguration(string topicName, string featureFlagName)
        {
            TopicName = topicName;
            FeatureFlagName = featureFlagName;
        }

        public string TopicName { get; private set; }
        public string ApplicationName { get; set; }
        public string ServiceName { get; set; }
        public string FeatureFlagName { get; private set; }
    }
}
