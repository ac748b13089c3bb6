/*
 * Names three audit serialisation forms: XML of a SQL command, or XML or SOAP of parameter values.
 */
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Runtime.Serialization.Formatters.Soap;

namespace SYNEMEX.Web.Audit
{ 
    public enum SerialisedType
    {
        XmlSerialisedSqlCommand,
        XmlSerialisedParameterValues,
        SoapFormattedParameterValues
    }
}
