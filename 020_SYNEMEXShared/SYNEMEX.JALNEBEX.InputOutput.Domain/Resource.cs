using System;
using System.IO;

namespace SYNEMEX.JALNEBEX.InputOutput.Domain
{
    /// <summary>
    /// A stored file (an image, a certificate...): its id once stored, its file name and its
    /// content.
    /// </summary>
    public class Resource
    {
        public Guid? Id { get; set; }
        public string FileName { get; set; }
        public Stream FileData { get; set; }
    }
}
