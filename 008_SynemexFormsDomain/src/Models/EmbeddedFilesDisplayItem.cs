/*
 * Display item that lists attached files; each Resource has a translatable name, an identifier, a
 * file URI, a size and a ResourceType.
 */
using System.Collections.Generic;

namespace Synemex.Forms.Domain.Models
{
    public class EmbeddedFilesDisplayItem : BaseFormItem
    {
        public List<Resource> Resources { get; set; }
    }

    public class Resource : BaseModel
    {
        [Attributes.Translatable(Attributes.TextStyle.Plain)]
        public Dictionary<string, string> Name { get; set; }
        public string ResourceIdentifier { get; set; }
        public string FileUri { get; set; }
        public long Size { get; set; }
        public ResourceType ResourceType { get; set; }
    }
}
