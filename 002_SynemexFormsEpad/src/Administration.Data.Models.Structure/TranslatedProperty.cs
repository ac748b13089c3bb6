namespace Administration.Data.Models.Structure;

/// <summary>
/// A text held per language key.
/// </summary>
public class TranslatedProperty : Dictionary<string, string>
{
}
