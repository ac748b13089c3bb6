namespace Synemex.Events.Core;

/// <summary>
/// A form template was published. The template travels as JSON, compressed when it is large.
/// </summary>
public class FormTemplatePublishedEvent : EventBase
{
    public string FormTemplateJson { get; set; }

    public bool IsFormTemplateJsonCompressed { get; set; }

    public string GetFormTemplateJsonHandlingCompression()
    {
        return CompressedJson.Unpack(FormTemplateJson, IsFormTemplateJsonCompressed);
    }
}
