using System.Xml;

namespace SYNEMEX.Qtiv2p1.Abstract
{
    //Needed to XML manipulate the derived objects:
    public interface IResponseRule
    {
        XmlElement QtiXml { get; }
        void WriteXml(XmlWriter writer);
    }
}
