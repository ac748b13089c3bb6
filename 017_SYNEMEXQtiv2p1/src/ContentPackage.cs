/*
 * Reads QTI assessment tests and items out of a zip archive and writes edited items back into it.
 * The manifest from the base class is queried by resource type, and each matching resource's href
 * is extracted from Source into an XmlDocument. Both dictionaries are built on first access and
 * cached in fields until Dispose clears them. An item requested by href is mapped to its manifest
 * identifier, then its cached document is wrapped in an AssessmentItem rooted at the href's
 * directory. Saving serialises items into MemoryStreams kept per href in activeStreams, replaces
 * those archive entries and saves the whole zip to the given path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using SYNEMEX.Compression.Zip;
using SYNEMEX.Qtiv2p1.Ims;

namespace SYNEMEX.Qtiv2p1
{
    /// <summary>
    /// The ContentPackage class represents a Qti archive.
    /// </summary>
    public class ContentPackage : Ims.ContentPackage, IContentPackageable
    {
        #region Construct & Destruct

        /// <summary>
        ///     Instantiate a new ContentPackage.
        /// </summary>
        /// <param name="file">A ZipFile or descendant.</param>
        /// <exception cref="QtiException" />
        public ContentPackage(ZipFile file) : base(file)
        {
        }

        /// <summary>
        /// Instantiate a new ContentPackage
        /// </summary>
        /// <param name="zipFilePath">A Zip-file.</param>
        /// <exception cref="QtiException" />
        public ContentPackage(string zipFilePath) : base(zipFilePath)
        {
        }

        #endregion

        /// <summary>
        /// Gets a list of Qti Assessment Tests and their identifiers in this Qti Content Package.
        /// </summary>
        /// <exception cref="QtiException" />
        public Dictionary<string, XmlDocument> AssessmentTests
        {
            get
            {
                // Built on first read and cached; later reads return the same dictionary until
                // Dispose resets the field.
                if (_assessmentTests == null)
                {
                    _assessmentTests = new Dictionary<string, XmlDocument>();
                    var nodeList = Manifest.SelectNodes("//ims:resource[@type='imsqti_test_xmlv2p1']",
                        NamespaceManager);
                    if (nodeList != null)
                        foreach (var resourceNode in nodeList)
                        {
                            var resourceElement = resourceNode as XmlElement;
                            if (resourceElement == null)
                            {
                                continue;
                            }
                            var href = resourceElement.GetAttribute("href");
                            var identifier = resourceElement.GetAttribute("identifier");
                            // Dispose runs before the throw and sets _assessmentTests back to
                            // null, so the partly filled dictionary is not kept.
                            if (_assessmentTests.ContainsKey(identifier))
                            {
                                Dispose();
                                throw new QtiException(string.Format(
                                    "Assessment test with identifier \"{0}\" already exists.",
                                    identifier));
                            }
                            // PreserveWhitespace keeps the text nodes exactly as stored in the
                            // archive, so writing the document back reproduces its layout.
                            var document = new XmlDocument { PreserveWhitespace = true };
                            using (var ms = new MemoryStream())
                            {
                                Source[href].Extract(ms);
                                // Extract leaves the stream positioned at its end; without
                                // rewinding, Load would start reading at the end of the stream.
                                ms.Position = 0;
                                document.Load(ms);
                            }
                            _assessmentTests.Add(identifier, document);
                        }
                }
                return _assessmentTests;
            }
        }

        /// <summary>
        /// Gets a list of Qti Assessment Items and their identifiers in a Qti Content Package.
        /// </summary>
        /// <exception cref="QtiException" />
        public Dictionary<string, XmlDocument> AssessmentItems
        {
            get
            {
                if (_assessmentItems == null)
                {
                    lock (locker)
                    {
                        // Checked again inside the lock so that a thread which waited while
                        // another built the dictionary does not build it a second time.
                        if (_assessmentItems == null)
                        {
                            _assessmentItems = GetAssessmentItems(Manifest, NamespaceManager, Source);
                        }
                    }
                }
                return _assessmentItems;
            }
        }

        /// <summary>
        /// Gets the specified Qti Assessment Item.
        /// </summary>
        /// <param name="href">The href of the item resource.</param>
        /// <exception cref="QtiException" />
        public virtual AssessmentItem GetAssessmentItem(string href)
        {
            // The href is first resolved to the manifest resource identifier, because the item
            // cache is keyed by identifier.
            var resourceIdentifier = GetManifestResourceIdentifierFromHref(href);
            var assessmentItem = GetAssessmentItemByIdentifier(resourceIdentifier);
            return assessmentItem;
        }

        /// <summary>
        /// Gets the specified Qti Assessment Item.
        /// </summary>
        /// <param name="assessmentItemIdentifier">The identifier of the item resource.</param>
        /// <exception cref="QtiException" />
        public AssessmentItem GetAssessmentItemByIdentifier(
            string assessmentItemIdentifier)
        {
            if (!AssessmentItems.ContainsKey(assessmentItemIdentifier))
            {
                throw new QtiException(String.Format("Resource not found with identifier \"{0}\".", assessmentItemIdentifier));
            }
            var document = AssessmentItems[assessmentItemIdentifier];
            if (document.DocumentElement == null)
            {
                throw new QtiException("No assessment item document found.");
            }
            var href = GetManifestResourceHrefFromIdentifier(assessmentItemIdentifier);
            // The base directory is everything before the last slash: "items/q1/item.xml" gives
            // "items/q1", while a bare "item.xml" leaves it empty.
            var baseDirectory = string.Empty;
            if (href.IndexOf('/') >= 0)
            {
                baseDirectory = href.Substring(0, href.LastIndexOf('/'));
            }
            return new AssessmentItem(document.DocumentElement, this, baseDirectory);
        }

        /// <summary>
        /// Gets this content package.
        /// </summary>
        public ContentPackage GetContentPackage()
        {
            return this;
        }


        /// <summary>
        /// Makes an assessment item xml document from a Qti Assessment Item.
        /// </summary>
        /// <param name="item">The Qti Assessment Itemsource class.</param>
        /// <param name="path">The path the package is saved to.</param>
        public void SaveAssessmentItem(
            AssessmentItem item,
            string path)
        {
            var manifestNode =
                (XmlElement)Manifest.SelectSingleNode(
                    String.Format(@"//ims:resource[@identifier='{0}']", item.Identifier), NamespaceManager);

            // An item whose identifier has no manifest resource, or whose resource has an empty
            // href, is not saved, and the archive is not written either.
            if (manifestNode == null)
            {
                return;
            }
            var href = manifestNode.GetAttribute("href");
            if (string.IsNullOrEmpty(href))
            {
                return;
            }
            var ms = new System.IO.MemoryStream();
            // One stream is kept per href across calls; a later save for the same href empties
            // the stream already handed to the archive and writes the item again.
            if (!activeStreams.ContainsKey(href))
            {
                activeStreams[href] = ms;
            }
            else
            {
                ms = activeStreams[href];
                ms.SetLength(0);
            }
            var settings = new XmlWriterSettings();
            // No indentation, so the item is written without added whitespace between elements.
            settings.Indent = false;
            
            // XmlWriterSettings.CloseOutput defaults to false, so disposing the writer flushes the
            // XML into ms but leaves the stream open for the archive and for later saves to the
            // same href.
            using (var xw = XmlWriter.Create(ms, settings))
            {
                item.WriteXml(xw);
            }
            Source.UpdateFileStream(href, null, ms);

            // Every call saves the whole archive to path, even when only one item changed.
            Source.Save(path);
        }

        /// <summary>
        /// Does the same per-item work as SaveAssessmentItem, skipping items without a manifest
        /// resource or href, but saves the archive once after all entries are updated.
        /// </summary>
        public void SaveAssessmentItems(
           List<AssessmentItem> items,
           string path)
        {
            foreach (var item in items)
            {
                var manifestNode =
                     (XmlElement)Manifest.SelectSingleNode(
                         String.Format(@"//ims:resource[@identifier='{0}']", item.Identifier), NamespaceManager);

                if (manifestNode == null)
                {
                    continue;
                }
                var href = manifestNode.GetAttribute("href");
                if (string.IsNullOrEmpty(href))
                {
                    continue;
                }
                var ms = new System.IO.MemoryStream();
                if (!activeStreams.ContainsKey(href))
                {
                    activeStreams[href] = ms;
                }
                else
                {
                    ms = activeStreams[href];
                    ms.SetLength(0);
                }
                var settings = new XmlWriterSettings();
                settings.Indent = false;

                using (var xw = XmlWriter.Create(ms, settings))
                {
                    item.WriteXml(xw);
                }
                Source.UpdateFileStream(href, null, ms);
            }
            // A single save covers every updated entry; an empty list still writes the archive
            // unchanged.
            Source.Save(path);
     
        }

        public void Duplicate(string path)
        {
            // Writes the archive in its current state, including entries replaced by earlier save
            // calls, to another path.
            Source.Save(path);
        }
        public override void Dispose()
        {
            // After the base disposal, both caches are cleared, so a later read of AssessmentTests
            // or AssessmentItems rebuilds them from the manifest and Source.
            base.Dispose();
            _assessmentItems = null;
            _assessmentTests = null;
        }

        private Dictionary<string, XmlDocument> _assessmentTests;
        private Dictionary<string, XmlDocument> _assessmentItems;
        /// <summary>
        /// Guards only the lazy build of _assessmentItems.
        /// </summary>
        private object locker = new object();
        #region Static
        /// <summary>
        /// Static and given the manifest, namespace manager and zip explicitly, so it reads no
        /// instance state. A duplicate identifier throws here without calling Dispose.
        /// </summary>
        private static Dictionary<string, XmlDocument> GetAssessmentItems(
            XmlDocument manifest,
            XmlNamespaceManager manager,
            ZipFile source)
        {
            var assessmentItems = new Dictionary<string, XmlDocument>();
            // Only resources whose type attribute equals the QTI 2.1 item type are loaded; tests
            // use the separate test type in AssessmentTests.
            var nodeList = manifest.SelectNodes("//ims:resource[@type='imsqti_item_xmlv2p1']",
                manager);
            if (nodeList != null)
            {
                foreach (var resourceNode in nodeList)
                {
                    var resourceElement = resourceNode as XmlElement;
                    if (resourceElement == null)
                    {
                        continue;
                    }
                    var href = resourceElement.GetAttribute("href");
                    var identifier = resourceElement.GetAttribute("identifier");
                    if (assessmentItems.ContainsKey(identifier))
                    {
                        throw new QtiException(string.Format(
                            "Assessment item with identifier \"{0}\" already exists.",
                            identifier));
                    }
                    var document = new XmlDocument { PreserveWhitespace = true };
                    using (var ms = new MemoryStream())
                    {
                        source[href].Extract(ms);
                        ms.Position = 0;
                        // Each document is loaded from its own stream, which is disposed once
                        // loading ends, so the cached XmlDocument does not depend on the stream.
                        document.Load(ms);
                    }
                    assessmentItems.Add(identifier, document);
                }
            }
            return assessmentItems;
        }
        #endregion
    }
}
