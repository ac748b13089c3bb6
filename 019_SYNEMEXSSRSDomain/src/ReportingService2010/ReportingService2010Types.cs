/*
 * Describes, for XmlSerializer, the ReportingService2010 message data that the rest of the program
 * reads and writes. Every type is tagged with the same report server namespace, so its elements
 * are matched only when they carry that namespace. ItemParameter is the only class here with
 * members. It carries parameter settings both ways: it is filled from a GetItemParameters reply
 * and built again for SetItemParameters. The empty partial classes give the client's message types
 * something to refer to.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    using System.Xml.Serialization;

    /// <summary>
    /// The namespace of the ReportingService2010 endpoint's messages and types.
    /// </summary>
    public static class ReportServerNamespace {
        /// <summary>
        /// Every XmlType attribute in this file takes its namespace from this constant. If it
        /// differs from the namespace the server's elements carry, XmlSerializer will not match
        /// those elements, and they are skipped when read.
        /// </summary>
        public const string Uri = "http://schemas.microsoft.com/sqlserver/reporting/2010/03/01/ReportServer";
    }

    // The data types of the ReportingService2010 messages. Members are only those this code reads
    // or sets; the rest of an element the server sends is skipped when it is read.

    [XmlType(Namespace = ReportServerNamespace.Uri)]
    public partial class TrustedUserHeader { }

    [XmlType(Namespace = ReportServerNamespace.Uri)]
    public partial class ServerInfoHeader { }

    [XmlType(Namespace = ReportServerNamespace.Uri)]
    public partial class ItemNamespaceHeader { }

    /// <summary>
    /// A report parameter as the server describes it (GetItemParameters) and takes it back
    /// (SetItemParameters).
    /// </summary>
    [XmlType(Namespace = ReportServerNamespace.Uri)]
    public partial class ItemParameter {
        /// <summary>
        /// Each public field is serialized as a child element named after the field, in the order
        /// the fields are declared.
        /// </summary>
        public string Name;
        /// <summary>
        /// A plain string rather than ParameterTypeEnum, so a type name outside that enum still
        /// reads without failing.
        /// </summary>
        public string ParameterTypeName;
        /// <summary>
        /// When the server leaves out one of these bool elements, the field keeps its default of
        /// false after reading.
        /// </summary>
        public bool Nullable;
        public bool AllowBlank;
        public bool MultiValue;
        public string Prompt;
        public bool PromptUser;
        /// <summary>
        /// Serialized as a DefaultValues wrapper element with one Value element for each string. A
        /// null array leaves the wrapper out, and an empty array writes an empty wrapper.
        /// </summary>
        [XmlArrayItem("Value")]
        public string[] DefaultValues;
    }

    /// <summary>
    /// The type names the server gives in ItemParameter.ParameterTypeName.
    /// </summary>
    [XmlType(Namespace = ReportServerNamespace.Uri)]
    public enum ParameterTypeEnum { Boolean, DateTime, Integer, Float, String }

    /// <summary>
    /// Members are written and read as the element text "And" or "Or", matched by exact name.
    /// </summary>
    [XmlType(Namespace = ReportServerNamespace.Uri)]
    public enum BooleanOperatorEnum { And, Or }

    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class ActiveState { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class CacheRefreshPlan { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class CatalogItem { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class DataRetrievalPlan { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class DataSetDefinition { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class DataSource { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class DataSourceCredentials { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class DataSourceDefinition { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class DataSourcePrompt { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class Event { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class ExpirationDefinition { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class Extension { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class ExtensionParameter { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class ExtensionSettings { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class ItemHistorySnapshot { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class ItemReference { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class ItemReferenceData { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class Job { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class ModelCatalogItem { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class ModelDrillthroughReport { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class ModelItem { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class ParameterValue { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class ParameterValueOrFieldReference { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class Policy { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class Property { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class Role { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class Schedule { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class ScheduleDefinition { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class ScheduleDefinitionOrReference { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class SearchCondition { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class Subscription { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class Task { }
    [XmlType(Namespace = ReportServerNamespace.Uri)] public partial class Warning { }
}
