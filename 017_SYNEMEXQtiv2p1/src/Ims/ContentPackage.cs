/*
 * Wraps a zip content package. It opens a zip archive and requires an imsmanifest.xml entry, then
 * loads that manifest lazily and sets up a namespace manager for querying it. Resources can be
 * looked up by href or identifier, and entries can be extracted as bytes. XML documents are
 * written back into the zip through MemoryStreams kept in activeStreams by path until Dispose
 * closes them. Read Manifest before using NamespaceManager directly, because NamespaceManager
 * stays null until the manifest is first loaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using SYNEMEX.Compression.Zip;

namespace SYNEMEX.Qtiv2p1.Ims
{
    public class ContentPackage : IDisposable
    {
        /// <summary>
        /// Maps a path in the zip to the stream last written for it. UpdateXmlDocumentInPackage
        /// reuses these streams, and Dispose closes them.
        /// </summary>
        public Dictionary<string, MemoryStream> activeStreams = new Dictionary<string, MemoryStream>();
        public XmlNamespaceManager NamespaceManager;
        private XmlDocument _manifest;
        private ZipFile _source;
        private XmlDocument _testXml;

        public ContentPackage(string zipFilePath)
        {
            // Existence is checked before format, so a missing path and a non-zip file give
            // different messages.
            if (!File.Exists(zipFilePath))
            {
                throw new ImsException("Could not read zip archive");
            }
            else if (!ZipFile.IsZipFile(zipFilePath))
            {
                throw new ImsException("File is not a zip archive, or is corrupt");
            }
            else
            {
                // Assigning through the Source property also runs the manifest entry check.
                Source = ZipFile.Read(zipFilePath);
            }
        }

        public ContentPackage(ZipFile file)
        {
            Source = file;
        }

        public XmlDocument Manifest
        {
            get
            {
                // On first access the manifest is extracted and parsed and the namespace manager
                // is built. Later accesses return the cached document.
                if (_manifest == null)
                {
                    var zipEntry = Source["imsmanifest.xml"];

                    using (var ms = new MemoryStream())
                    {
                        zipEntry.Extract(ms);
                        // The stream is rewound so Load reads from the start rather than from the
                        // end left by Extract.
                        ms.Position = 0;
                        _manifest = new XmlDocument();
                        _manifest.Load(ms);
                    }

                    // SetNamespaceManager reads Manifest again, but _manifest is already set by
                    // then, so there is no recursion.
                    SetNamespaceManager();
                }
                return _manifest;
            }
        }

        public XmlDocument TestXml
        {
            get
            {
                var doc = new XmlDocument();
                // Uses the first entry whose name starts with "test". Each access parses a new
                // document, and an empty XmlDocument is returned when there is no such entry.
                var entry = Source.FirstOrDefault(ze => ze.FileName.StartsWith("test"));
                if (entry != null)
                {
                    using (var ms = new MemoryStream())
                    {
                        entry.Extract(ms);
                        ms.Position = 0;
                        doc.Load(ms);
                    }

                }
                return doc;
            }
        }

        public ZipFile Source {
            get
            {
                return _source;
            }
            set
            {
                // Any archive without imsmanifest.xml is rejected before it is stored.
                if (!value.EntryFileNames.Contains("imsmanifest.xml"))
                {
                    throw new ImsException("Content package not valid");
                }
                _source = value;
            }
        }

        internal void SetNamespaceManager()
        {
            if (Manifest.DocumentElement == null)
            {
                throw new ImsException("Could not determine document element for manifest");
            }
            // The manifest root's default namespace is bound to the ims prefix, because XPath
            // cannot match elements in a default namespace without a prefix.
            var xmlns = Manifest.DocumentElement.GetAttribute("xmlns");
            NamespaceManager = new XmlNamespaceManager(Manifest.NameTable);
            NamespaceManager.AddNamespace("ims", xmlns);
            NamespaceManager.AddNamespace("imsmd", "http://www.imsglobal.org/xsd/imsmd_v1p2");
        }

        protected string GetManifestResourceIdentifierFromHref(string href)
        {
            // The receiver Manifest is evaluated before the NamespaceManager argument, so the lazy
            // load has already set the manager. An href of "a/b.xml" produces
            // //ims:resource[@href='a/b.xml']/@identifier.
            var node = Manifest.SelectSingleNode(string.Format("//ims:resource[@href='{0}']/@identifier", href),
                NamespaceManager);
            if (node == null)
            {
                throw new ImsException(string.Format("Resource not found with href \"{0}\".", href));
            }
            var resourceIdentifier = node as XmlAttribute;
            if (resourceIdentifier == null)
            {
                throw new ImsException(string.Format("Resource not found with href \"{0}\" (identifer attribute not found).", href));
            }
            return resourceIdentifier.Value;
        }

        public string GetManifestResourceHrefFromIdentifier(string identifier)
        {
            var href = Manifest.SelectSingleNode(string.Format("//ims:resource[@identifier='{0}']/@href", identifier),
                NamespaceManager) as XmlAttribute;
            if (href == null)
            {
                throw new ImsException(string.Format("Resource not found with identifier \"{0}\" (href attribute not found).", identifier));
            }
            return href.Value;
        }

        public byte[] GetFileBytes(string href)
        {
            using (var ms = new MemoryStream())
            {
                // Checking the entry names first turns a missing entry into an ImsException.
                if (!Source.EntryFileNames.Contains(href))
                {
                    throw new ImsException(string.Format("Resource not found with href \"{0}\".", href));
                }
                Source[href].Extract(ms);
                // ToArray copies the whole buffer regardless of the stream's position.
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Clears the cached manifest and namespace manager, disposes the zip and closes every
        /// stream in activeStreams. After this, Source returns null.
        /// </summary>
        public virtual void Dispose()
        {
            _manifest = null;
            NamespaceManager = null;
            if (Source != null)
            {
                Source.Dispose();
            }
            
            foreach (var stream in activeStreams.Values)
            {
                stream.Close();
                stream.Dispose();
            }
            
            _source = null;
        }

        public static Stream GetSkeletonContentPackage()
        {
            // The stream comes from an embedded resource and belongs to the caller.
            // GetManifestResourceStream returns null if no resource has that name.
            return Assembly.GetExecutingAssembly().GetManifestResourceStream("SYNEMEX.Qtiv2p1.Ims.SkeletonPackage.zip");
        }

        // ReSharper disable once InconsistentNaming
        public void UpdateXmlDocumentInPackage(XmlDocument doc, string pathInZip)
        {
            MemoryStream ms = new MemoryStream();

            // The first write for a path registers the new stream. Later writes reuse the stored
            // stream and truncate it, so bytes from a longer earlier version do not trail behind
            // the new content.
            if (!activeStreams.ContainsKey(pathInZip))
            {
                activeStreams[pathInZip] = ms;
            }
            else
            {
                ms = activeStreams[pathInZip];
                ms.SetLength(0);
            }

            var writerSettings = new XmlWriterSettings();
            writerSettings.Indent = false;
            // XmlWriterSettings leaves CloseOutput false, so disposing the writer keeps the
            // MemoryStream open for the zip call that follows.
            using (XmlWriter writer = XmlWriter.Create(ms, writerSettings))
            {
                doc.Save(writer);
            }
            Source.UpdateFileStream(pathInZip, null, ms);
        }

        // ReSharper disable once InconsistentNaming
        public void AddXmlDocumentToPackage(XmlDocument doc, string pathInZip)
        {
            MemoryStream ms = new MemoryStream();

            // Dictionary.Add throws if the path was already added through this method or
            // UpdateXmlDocumentInPackage.
            activeStreams.Add(pathInZip, ms);

            var writerSettings = new XmlWriterSettings();
            writerSettings.Indent = false;
            using (XmlWriter writer = XmlWriter.Create(ms, writerSettings))
            {
                doc.Save(writer);
            }
            Source.AddFileStream(pathInZip, null, ms);
        }

        public void UpdateManifestInPackage(XmlDocument manifest)
        {
            UpdateXmlDocumentInPackage(manifest, "imsmanifest.xml");
        }

        public void UpdateTestDocumentInPackage(XmlDocument testDocument)
        {
            // Picks the entry with the same "test" name prefix that TestXml uses. If there is
            // none, testEntry is null and the next line throws NullReferenceException.
            var testEntry = Source.FirstOrDefault(ze => ze.FileName.StartsWith("test"));
            // ReSharper disable once PossibleNullReferenceException
            UpdateXmlDocumentInPackage(testDocument, testEntry.FileName);
        }
    }
}
