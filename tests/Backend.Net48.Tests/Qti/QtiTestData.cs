/*
 * Builds QTI inputs for the tests, either from the Data/Qti files embedded in this test assembly
 * or from markup assembled here as strings in the QTI namespace. Parsed documents become
 * AssessmentItem objects, and packages are packed through the zip wrapper into either a new
 * temporary file or a rewound memory stream. In each package the manifest names the test and item
 * resources by their paths within the zip, and ContentPackageTests relies on those paths.
 */
using System.IO;
using System.Linq;
using SYNEMEX.Compression.Zip;
using System.Reflection;
using System.Text;
using System.Xml;
using SYNEMEX.Qtiv2p1;

namespace Backend.Net48.Tests.Qti
{
    /// <summary>
    /// Items for the QTI tests: the embedded Data/Qti files, and items wrapped around one
    /// interaction.
    /// </summary>
    internal static class QtiTestData
    {
        public const string QtiNamespace = "http://www.imsglobal.org/xsd/imsqti_v2p1";

        public static Stream Open(string fileName)
        {
            var assembly = Assembly.GetExecutingAssembly();
            // Single throws unless exactly one resource name ends with ".Qti." plus the file name,
            // matched case-sensitively. The leading dot keeps "ChoiceItem.xml" from matching a
            // resource named "MyChoiceItem.xml".
            return assembly.GetManifestResourceStream(assembly.GetManifestResourceNames().Single(n => n.EndsWith(".Qti." + fileName)));
        }

        public static XmlDocument Document(string fileName)
        {
            var document = new XmlDocument();
            using (var stream = Open(fileName))
            {
                document.Load(stream);
            }
            return document;
        }

        /// <summary>The capital-of-France choice item: PARIS scores 2, the others 0.</summary>
        public static AssessmentItem ChoiceItem()
        {
            return new AssessmentItem(Document("ChoiceItem.xml").DocumentElement);
        }

        /// <summary>
        /// The geography package (a test of the choice item and the rivers item), zipped through
        /// the wrapper into a new file.
        /// </summary>
        public static string WritePackage()
        {
            // A random file name under the temporary folder gives every call its own package file.
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".zip");
            using (var zip = new ZipFile())
            {
                zip.AddFileStream("imsmanifest.xml", null, Open("imsmanifest.xml"));
                zip.AddFileStream("test.xml", null, Open("Test.xml"));
                // Items sit under items/ in the zip, and ContentPackageTests fetches the rivers
                // item by that exact path.
                zip.AddFileStream("items/capital.xml", null, Open("ChoiceItem.xml"));
                zip.AddFileStream("items/rivers.xml", null, Open("RiversItem.xml"));
                zip.Save(path);
            }
            return path;
        }

        /// <summary>A zipped package of a test of one section holding only the given item.</summary>
        public static MemoryStream PackageWith(AssessmentItem item)
        {
            // The item's resource takes the item's own identifier, spliced in unescaped, and both
            // the manifest and the test's item reference point at item.xml, the name of the zip
            // entry below.
            var manifest = "<manifest xmlns=\"http://www.imsglobal.org/xsd/imscp_v1p1\" identifier=\"P\"><resources>" +
                           "<resource identifier=\"T\" type=\"imsqti_test_xmlv2p1\" href=\"test.xml\"/>" +
                           "<resource identifier=\"" + item.Identifier + "\" type=\"imsqti_item_xmlv2p1\" href=\"item.xml\"/></resources></manifest>";
            var test = "<assessmentTest xmlns=\"" + QtiNamespace + "\" identifier=\"T\" title=\"t\">" +
                       "<testPart identifier=\"P1\" navigationMode=\"linear\" submissionMode=\"individual\">" +
                       "<assessmentSection identifier=\"S1\" title=\"s\" visible=\"true\">" +
                       "<assessmentItemRef identifier=\"REF\" href=\"item.xml\"/></assessmentSection></testPart></assessmentTest>";
            var itemStream = new MemoryStream();
            item.ToXmlStream(itemStream);
            var stream = new MemoryStream();
            using (var zip = new ZipFile())
            {
                zip.AddFileStream("imsmanifest.xml", null, new MemoryStream(Encoding.UTF8.GetBytes(manifest)));
                zip.AddFileStream("test.xml", null, new MemoryStream(Encoding.UTF8.GetBytes(test)));
                zip.AddFileStream("item.xml", null, itemStream);
                zip.Save(stream);
            }
            // The stream is rewound so that a reader starts at the beginning of the zip rather
            // than at its end.
            stream.Position = 0;
            return stream;
        }

        /// <summary>An item whose body holds the given markup, with a response declaration R.</summary>
        public static AssessmentItem ItemWithBody(string bodyXml, string identifier = "I1")
        {
            var document = new XmlDocument();
            // The item has one single-cardinality response declaration R of base type identifier,
            // and its identifier defaults to I1. The given body markup is spliced in unescaped, so
            // it must be well-formed and may use the default QTI namespace.
            document.LoadXml(
                "<assessmentItem xmlns=\"" + QtiNamespace + "\" identifier=\"" + identifier + "\" title=\"t\" adaptive=\"false\" timeDependent=\"false\">" +
                "<responseDeclaration identifier=\"R\" cardinality=\"single\" baseType=\"identifier\"/>" +
                "<itemBody>" + bodyXml + "</itemBody></assessmentItem>");
            return new AssessmentItem(document.DocumentElement);
        }
    }
}
