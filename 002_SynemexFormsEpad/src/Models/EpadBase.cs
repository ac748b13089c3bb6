/*
 * Declares two abstract bases sharing an Id, a string-to-string Name map and an Ordinal, and only
 * EpadBase adds a Description map.
 */
using System.Collections.Generic;

namespace Synemex.Forms.Epad.Models;

public abstract class EpadBase
{
    public string Id { get; set; }

    public Dictionary<string, string> Name { get; set; }

    public Dictionary<string, string> Description { get; set; }

    public int Ordinal { get; set; }
}

public abstract class SimpleEpadBase
{
    public string Id { get; set; }

    public Dictionary<string, string> Name { get; set; }

    public int Ordinal { get; set; }
}
