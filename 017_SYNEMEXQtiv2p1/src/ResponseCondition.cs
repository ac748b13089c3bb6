/*
 * Parses a responseCondition element into its branches: one required responseIf, any number of
 * responseElseIf branches in document order, and an optional responseElse. A missing responseIf
 * throws QtiException before the other branches are read. As an IResponseRule it keeps the source
 * element in QtiXml, which ResponseProcessing.WriteXml copies to output instead of rebuilding
 * markup; its own ReadXml and WriteXml throw NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using SYNEMEX.Qtiv2p1.Abstract;

namespace SYNEMEX.Qtiv2p1
{
    [Serializable]
    public class ResponseCondition : Qti, IResponseRule
    {
        public ResponseIf ResponseIf { get; set; }

        public List<ResponseElseIf> ResponseElseIfs { get; set; }

        public ResponseElse ResponseElse { get; set; }

        public System.Xml.XmlElement QtiXml { get; private set; }

        public ResponseCondition(XmlElement element) : base(element)
        {
            if (element.Name != "responseCondition")
                throw new QtiException("Not a valid response condition - no data found.");

            // Only child elements matching the qti prefix of NamespaceManager are considered;
            // SelectSingleNode takes the first if there are several.
            var responseIf = element.SelectSingleNode("qti:responseIf", NamespaceManager) as XmlElement;
            if (responseIf == null)
                throw new QtiException("Not a valid response condition - no response if found.");

            ResponseIf = new ResponseIf(responseIf);

            XmlNodeList responseElseIfsNodelist = element.SelectNodes("qti:responseElseIf", NamespaceManager);
            ResponseElseIfs = new List<ResponseElseIf>();
            if (responseElseIfsNodelist != null)
                ResponseElseIfs.AddRange(from XmlNode node in responseElseIfsNodelist select new ResponseElseIf(node as XmlElement));

            var responseElse = element.SelectSingleNode("qti:responseElse", NamespaceManager) as XmlElement;
            // ResponseElse stays null when the branch is absent.
            if (responseElse != null)
                ResponseElse = new ResponseElse(responseElse);

            QtiXml = element;
        }

        // not yet implemented
        public override void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        // not yet implemented
        public override void WriteXml(XmlWriter writer)
        {
            throw new NotImplementedException();
        }
    }
}
