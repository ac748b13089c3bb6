/*
 * Holds source and target strings and a SourceChanged flag that starts false.
 */
namespace Synemex.Forms.Domain.Models;

public class TranslationSetting
{
    public string Target { get; set; }

    public string Source { get; set; }

    public bool SourceChanged { get; set; } = false;
}
