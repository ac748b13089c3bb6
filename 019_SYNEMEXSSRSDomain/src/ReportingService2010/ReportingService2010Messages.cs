/*
 * Describes report-server SOAP operations as WCF message contract classes, request classes plus
 * response classes named after them, whose public fields the WCF serializer turns into envelopes
 * and back. Each class is one message. Its attribute names the wrapper element, and each field's
 * attribute decides whether the value becomes a header or a body element. All attributes take
 * their namespace from the one constant ReportServerNamespace.Uri, so every header, wrapper and
 * body element shares one XML namespace. Sending code fills a request's fields and reads the
 * outcome from the matching response's fields. The classes hold no logic and share no state.
 */
namespace SYNEMEX.SSRS.Domain.ReportingService2010 {
    using System;
    using System.ServiceModel;
    using System.Xml.Serialization;

    // The wrapped request and response messages of the ReportingService2010 operations. The
    // headers travel as SOAP headers, the other members in order inside the operation's element.

    [MessageContract(WrapperName = "CancelJobResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CancelJobResponse {
        /// <summary>
        /// WCF matches a header by element name and namespace, and the name defaults to the field
        /// name. The field must stay named ServerInfoHeader, in this namespace, for an incoming
        /// header of that name to bind to it. ReportServerNamespace.Uri is an attribute argument,
        /// so it has to stay a compile-time constant or none of these classes compile.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// A bool has no null state, so the caller only ever sees true or false here. As the sole
        /// body member at Order 0, it is the one child element inside the CancelJobResponse
        /// wrapper.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public bool CancelJobResult;
    }

    [MessageContract(WrapperName = "ChangeSubscriptionOwner", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ChangeSubscriptionOwnerRequest {
        /// <summary>
        /// Like the other request classes here, this one declares a TrustedUserHeader field.
        /// Headers sit outside the wrapper, so where this field is declared has no effect on the
        /// body layout, which follows the Order values alone.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string SubscriptionID;
        /// <summary>
        /// SubscriptionID (Order 0) is written before NewOwner (Order 1). Swapping the two Order
        /// numbers would swap the element sequence on the wire while the C# names stay put, so any
        /// change must keep the sequence the service side reads.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string NewOwner;
    }

    [MessageContract(WrapperName = "ChangeSubscriptionOwnerResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ChangeSubscriptionOwnerResponse {
        /// <summary>
        /// With no body member, this contract's CreateLinkedItem-style empty wrapper carries
        /// nothing; only the header can hold data on the way back.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "CreateCacheRefreshPlanResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateCacheRefreshPlanResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The plan identifier arrives as a plain string. The contract checks no format, so
        /// whatever text is in the element reaches the caller unchanged, including an empty string.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string CacheRefreshPlanID;
    }

    [MessageContract(WrapperName = "CreateCatalogItem", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateCatalogItemRequest {
        /// <summary>
        /// Six body members follow this header in Order 0 to 5, giving the element sequence
        /// ItemType, Name, Parent, Overwrite, Definition, Properties inside the CreateCatalogItem
        /// wrapper.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemType;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string Name;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public string Parent;
        /// <summary>
        /// As a value type, Overwrite is always written. A request built without assigning it
        /// therefore sends false rather than leaving the element out.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 3)] public bool Overwrite;
        /// <summary>
        /// Definition is raw bytes. The standard WCF serializers write a byte array as base64 text,
        /// so callers hand over the content as bytes and do no text encoding of their own.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 4)] public byte[] Definition;
        /// <summary>
        /// Each element of the array becomes one child of the Properties element. An empty array
        /// and a null reference are different values to the serializer, so callers should not treat
        /// them as interchangeable.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 5)] public Property[] Properties;
    }

    [MessageContract(WrapperName = "CreateCatalogItemResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateCatalogItemResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The created item's description (Order 0) comes together with a Warning array (Order 1).
        /// A caller that only checks ItemInfo misses any warnings the server attached.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public CatalogItem ItemInfo;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public Warning[] Warnings;
    }

    [MessageContract(WrapperName = "CreateDataDrivenSubscription", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateDataDrivenSubscriptionRequest {
        /// <summary>
        /// Seven body members, Order 0 to 6. Compared with CreateSubscriptionRequest, this contract
        /// inserts DataRetrievalPlan at Order 2 and shifts every later member up by one, so the two
        /// layouts differ from the third element on.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public ExtensionSettings ExtensionSettings;
        /// <summary>
        /// Inserted at Order 2, DataRetrievalPlan pushes Description to 3, EventType to 4,
        /// MatchData to 5 and Parameters to 6. Adding a member elsewhere in the list would need the
        /// same renumbering to keep the sequence gap-free.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public DataRetrievalPlan DataRetrievalPlan;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 3)] public string Description;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 4)] public string EventType;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 5)] public string MatchData;
        /// <summary>
        /// Typed as ParameterValueOrFieldReference[] here, while CreateSubscriptionRequest uses
        /// ParameterValue[] under the same field name. Code shared between the two contracts has to
        /// account for the different declared element types.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 6)] public ParameterValueOrFieldReference[] Parameters;
    }

    [MessageContract(WrapperName = "CreateDataDrivenSubscriptionResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateDataDrivenSubscriptionResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The new subscription's identifier is a string. It is the same C# type as the
        /// SubscriptionID that DeleteSubscriptionRequest and GetSubscriptionPropertiesRequest take,
        /// so it can be passed on without conversion.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string SubscriptionID;
    }

    [MessageContract(WrapperName = "CreateDataSource", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateDataSourceRequest {
        /// <summary>
        /// Body order is DataSource, Parent, Overwrite, Definition, Properties. Here Definition is
        /// a DataSourceDefinition object, not the byte array CreateCatalogItemRequest carries under
        /// the same field name.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string DataSource;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string Parent;
        /// <summary>
        /// A value-type bool at Order 2: it is always serialized, and an unassigned field goes out
        /// as false.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public bool Overwrite;
        /// <summary>
        /// DataSourceDefinition is the same type that GetDataSourceContentsResponse returns and
        /// SetDataSourceContentsRequest sends, so one instance can move between these contracts
        /// without conversion.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 3)] public DataSourceDefinition Definition;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 4)] public Property[] Properties;
    }

    [MessageContract(WrapperName = "CreateDataSourceResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateDataSourceResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Only the item description comes back. Unlike CreateCatalogItemResponse, there is no
        /// Warnings member, so there is nothing else in the body to inspect.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public CatalogItem ItemInfo;
    }

    [MessageContract(WrapperName = "CreateFolder", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateFolderRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Folder (Order 0) and Parent (Order 1) are both strings. The type system cannot catch
        /// them being swapped, so callers must assign them by name and not by position.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Folder;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string Parent;
        /// <summary>
        /// Properties is last at Order 2. When no properties are set, the field stays null unless
        /// the caller assigns an empty array.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public Property[] Properties;
    }

    [MessageContract(WrapperName = "CreateFolderResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateFolderResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Returns a single CatalogItem, the same type CreateDataSourceResponse and
        /// CreateCatalogItemResponse return under the name ItemInfo.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public CatalogItem ItemInfo;
    }

    [MessageContract(WrapperName = "CreateItemHistorySnapshot", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateItemHistorySnapshotRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// One string body member; the whole request body is this element inside the
        /// CreateItemHistorySnapshot wrapper.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "CreateItemHistorySnapshotResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateItemHistorySnapshotResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// HistoryID is a string, the same type DeleteItemHistorySnapshotRequest and
        /// GetItemParametersRequest take under that name, so the value can be passed straight on.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string HistoryID;
        /// <summary>
        /// Warnings follows at Order 1. The response can carry both an identifier and warnings at
        /// once, so a non-null HistoryID does not by itself mean the array is empty.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public Warning[] Warnings;
    }

    [MessageContract(WrapperName = "CreateLinkedItem", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateLinkedItemRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Four body members: ItemPath, Parent, Link, Properties. The first three are all strings,
        /// so their order on the wire rests only on the Order values 0 to 2.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string Parent;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public string Link;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 3)] public Property[] Properties;
    }

    [MessageContract(WrapperName = "CreateLinkedItemResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateLinkedItemResponse {
        /// <summary>
        /// Header only; an empty CreateLinkedItemResponse wrapper returns no body data.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "CreateReportEditSession", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateReportEditSessionRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Report, Parent and Definition in Order 0 to 2. Definition is a byte array here as in
        /// CreateCatalogItemRequest, so the same bytes can feed either contract.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Report;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string Parent;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public byte[] Definition;
    }

    [MessageContract(WrapperName = "CreateReportEditSessionResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateReportEditSessionResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The edit session identifier comes back as a string at Order 0, followed by any Warning
        /// entries at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string EditSessionID;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public Warning[] Warnings;
    }

    [MessageContract(WrapperName = "CreateRole", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateRoleRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Name, Description and TaskIDs (Order 0 to 2). SetRolePropertiesRequest uses the
        /// identical names, types and order, so a role's fields map one to one between the two
        /// requests.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Name;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string Description;
        /// <summary>
        /// TaskIDs is a string array, with one element per identifier. The contract does not remove
        /// duplicates, so a repeated ID is sent twice.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public string[] TaskIDs;
    }

    [MessageContract(WrapperName = "CreateRoleResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateRoleResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "CreateSchedule", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateScheduleRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Name, ScheduleDefinition and SiteUrl (Order 0 to 2). SetSchedulePropertiesRequest puts a
        /// ScheduleID between Name and ScheduleDefinition, so the two bodies differ at the second
        /// element.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Name;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public ScheduleDefinition ScheduleDefinition;
        /// <summary>
        /// SiteUrl is a plain string at the end of the sequence. Leaving it null is a separate case
        /// from sending an empty string, since the serializer can represent both.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public string SiteUrl;
    }

    [MessageContract(WrapperName = "CreateScheduleResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateScheduleResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The new schedule's identifier is a string, the same type DeleteScheduleRequest,
        /// PauseScheduleRequest and ResumeScheduleRequest take as ScheduleID.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ScheduleID;
    }

    [MessageContract(WrapperName = "CreateSubscription", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateSubscriptionRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Six body members: ItemPath, ExtensionSettings, Description, EventType, MatchData,
        /// Parameters. SetSubscriptionPropertiesRequest has the same sequence with SubscriptionID
        /// in place of ItemPath at Order 0.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public ExtensionSettings ExtensionSettings;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public string Description;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 3)] public string EventType;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 4)] public string MatchData;
        /// <summary>
        /// Parameters is ParameterValue[], the same declared type as
        /// GetSubscriptionPropertiesResponse.Parameters, so values read from that response can be
        /// assigned here directly.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 5)] public ParameterValue[] Parameters;
    }

    [MessageContract(WrapperName = "CreateSubscriptionResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class CreateSubscriptionResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Returns only the identifier as a string; no warnings travel with this response.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string SubscriptionID;
    }

    [MessageContract(WrapperName = "DeleteCacheRefreshPlanResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class DeleteCacheRefreshPlanResponse {
        /// <summary>
        /// Header only: the DeleteCacheRefreshPlanResponse wrapper is empty.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "DeleteItem", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class DeleteItemRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// The single body member is the path string. An empty or null value is still serialized,
        /// so checks on its content happen only on the receiving side.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "DeleteItemResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class DeleteItemResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "DeleteItemHistorySnapshot", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class DeleteItemHistorySnapshotRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// ItemPath (Order 0) then HistoryID (Order 1), both strings. Their positions are fixed by
        /// Order, so assigning the fields by name is what keeps them correct.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string HistoryID;
    }

    [MessageContract(WrapperName = "DeleteItemHistorySnapshotResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class DeleteItemHistorySnapshotResponse {
        /// <summary>
        /// An empty body; completion is signaled by the response arriving at all, with only the
        /// header to inspect.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "DeleteRole", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class DeleteRoleRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// The role is named by a string at Order 0, the same field name and type that
        /// CreateRoleRequest and GetRolePropertiesRequest use.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Name;
    }

    [MessageContract(WrapperName = "DeleteRoleResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class DeleteRoleResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "DeleteSchedule", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class DeleteScheduleRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Takes the schedule's identifier string, the value CreateScheduleResponse hands back as
        /// ScheduleID.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ScheduleID;
    }

    [MessageContract(WrapperName = "DeleteScheduleResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class DeleteScheduleResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "DeleteSubscription", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class DeleteSubscriptionRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// The identifier string matches the type returned by CreateSubscriptionResponse and
        /// CreateDataDrivenSubscriptionResponse.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string SubscriptionID;
    }

    [MessageContract(WrapperName = "DeleteSubscriptionResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class DeleteSubscriptionResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "DisableDataSource", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class DisableDataSourceRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// DisableDataSourceRequest and EnableDataSourceRequest have the same layout, a header plus
        /// one DataSource string. Only the wrapper name tells the two messages apart.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string DataSource;
    }

    [MessageContract(WrapperName = "DisableDataSourceResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class DisableDataSourceResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "EnableDataSource", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class EnableDataSourceRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Same single-string body as DisableDataSourceRequest; the wrapper name EnableDataSource
        /// alone decides which operation the message is.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string DataSource;
    }

    [MessageContract(WrapperName = "EnableDataSourceResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class EnableDataSourceResponse {
        /// <summary>
        /// Header only, like DisableDataSourceResponse; the response wrapper's name differs while
        /// the contents match.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "FindItems", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class FindItemsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Folder, BooleanOperator, SearchOptions and SearchConditions in Order 0 to 3.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Folder;
        /// <summary>
        /// BooleanOperatorEnum is an enum, so the field is a value type that is always written. If
        /// it is never assigned, it goes out as the enum's zero value, which may not be the
        /// operator the caller intended.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public BooleanOperatorEnum BooleanOperator;
        /// <summary>
        /// SearchOptions reuses the Property type that other requests use for item properties; each
        /// array element becomes one child element.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public Property[] SearchOptions;
        /// <summary>
        /// An array of conditions. Whether zero, one or many are sent is up to the caller, since
        /// the contract imposes no count.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 3)] public SearchCondition[] SearchConditions;
    }

    [MessageContract(WrapperName = "FindItemsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class FindItemsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The matches come back as a CatalogItem array, the same element type ListChildrenResponse
        /// returns, so both results can be handled by the same code.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public CatalogItem[] Items;
    }

    [MessageContract(WrapperName = "FireEvent", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class FireEventRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// EventType, EventData and SiteUrl (Order 0 to 2), all strings. Because the types are
        /// identical, only the field names protect against mixing them up.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string EventType;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string EventData;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public string SiteUrl;
    }

    [MessageContract(WrapperName = "FireEventResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class FireEventResponse {
        /// <summary>
        /// Header only; the FireEventResponse wrapper has no children.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "FlushCache", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class FlushCacheRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// A single path string is the whole body of the FlushCache wrapper.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "FlushCacheResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class FlushCacheResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "GenerateModel", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GenerateModelRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// DataSource, Model, Parent and Properties in Order 0 to 3. Here DataSource is a string,
        /// whereas PrepareQueryRequest declares a field of the same name with the DataSource type.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string DataSource;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string Model;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public string Parent;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 3)] public Property[] Properties;
    }

    [MessageContract(WrapperName = "GenerateModelResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GenerateModelResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Returns the new item's CatalogItem at Order 0 and a Warning array at Order 1, the same
        /// pair CreateCatalogItemResponse carries.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public CatalogItem ItemInfo;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public Warning[] Warnings;
    }

    [MessageContract(WrapperName = "GetCacheOptions", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetCacheOptionsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// One ItemPath string; GetCacheOptionsRequest, GetExecutionOptionsRequest and
        /// GetItemHistoryOptionsRequest all share this layout and differ only in wrapper name.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "GetCacheOptionsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetCacheOptionsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// CacheItem (bool) and Item (ExpirationDefinition) appear in the same order as in
        /// SetCacheOptionsRequest, after that request's ItemPath. Values read here can be assigned
        /// field for field to that request.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public bool CacheItem;
        /// <summary>
        /// The object can be null where the bool cannot, so a caller reading Item must allow for a
        /// missing value independently of CacheItem.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public ExpirationDefinition Item;
    }

    [MessageContract(WrapperName = "GetCacheRefreshPlanPropertiesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetCacheRefreshPlanPropertiesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Six body members: Description, LastRunStatus, State, EventType, MatchData, Parameters,
        /// in Order 0 to 5. EventType, MatchData and Parameters share names and types with the
        /// subscription contracts.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Description;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string LastRunStatus;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public CacheRefreshPlanState State;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 3)] public string EventType;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 4)] public string MatchData;
        /// <summary>
        /// ParameterValue[] here, the same declared type the plain subscription contracts use under
        /// the name Parameters.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 5)] public ParameterValue[] Parameters;
    }

    [MessageContract(WrapperName = "GetDataDrivenSubscriptionProperties", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetDataDrivenSubscriptionPropertiesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// The identifier field is named DataDrivenSubscriptionID, not SubscriptionID. Because the
        /// element name follows the field name, the two names are not interchangeable on the wire.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string DataDrivenSubscriptionID;
    }

    [MessageContract(WrapperName = "GetDataDrivenSubscriptionPropertiesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetDataDrivenSubscriptionPropertiesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Nine body members, Order 0 to 8. Compared with
        /// SetDataDrivenSubscriptionPropertiesRequest, this response adds Owner at 0 and Active and
        /// Status at 4 and 5. Those three have no counterpart when the values are written back.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Owner;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public ExtensionSettings ExtensionSettings;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public DataRetrievalPlan DataRetrievalPlan;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 3)] public string Description;
        /// <summary>
        /// ActiveState is read here but has no field in SetDataDrivenSubscriptionPropertiesRequest,
        /// so any change to it can't go back through that contract.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 4)] public ActiveState Active;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 5)] public string Status;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 6)] public string EventType;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 7)] public string MatchData;
        /// <summary>
        /// ParameterValueOrFieldReference[], matching CreateDataDrivenSubscriptionRequest and
        /// SetDataDrivenSubscriptionPropertiesRequest rather than the ParameterValue[] of the plain
        /// subscription contracts.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 8)] public ParameterValueOrFieldReference[] Parameters;
    }

    [MessageContract(WrapperName = "GetDataSourceContents", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetDataSourceContentsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// One DataSource string. The same field name in PrepareQueryRequest holds an object, so
        /// the two are not assignable to each other.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string DataSource;
    }

    [MessageContract(WrapperName = "GetDataSourceContentsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetDataSourceContentsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Returns a DataSourceDefinition, the type SetDataSourceContentsRequest sends, so a read,
        /// modify and write round trip needs no conversion.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public DataSourceDefinition Definition;
    }

    [MessageContract(WrapperName = "GetExecutionOptions", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetExecutionOptionsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "GetExecutionOptionsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetExecutionOptionsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// ExecutionSetting (string, Order 0) and Item (ScheduleDefinitionOrReference, Order 1)
        /// match the last two members of SetExecutionOptionsRequest in name, type and relative
        /// order.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ExecutionSetting;
        /// <summary>
        /// ScheduleDefinitionOrReference is also the Item type of GetItemHistoryOptionsResponse, so
        /// the same handling code can read both.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public ScheduleDefinitionOrReference Item;
    }

    [MessageContract(WrapperName = "GetExtensionSettings", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetExtensionSettingsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// A single Extension string picks what to query; ValidateExtensionSettingsRequest starts
        /// with the same field.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Extension;
    }

    [MessageContract(WrapperName = "GetExtensionSettingsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetExtensionSettingsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// ExtensionParameter[] is the same element type ValidateExtensionSettingsResponse returns
        /// as ParameterErrors, so both results can be read with one routine.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public ExtensionParameter[] ExtensionParameters;
    }

    [MessageContract(WrapperName = "GetItemDataSourcePrompts", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemDataSourcePromptsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "GetItemDataSourcePromptsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemDataSourcePromptsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Returns DataSourcePrompt entries as an array; the contract sets no count, so the array
        /// may be empty or null and callers should handle both.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public DataSourcePrompt[] DataSourcePrompts;
    }

    [MessageContract(WrapperName = "GetItemDataSources", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemDataSourcesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "GetItemDataSourcesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemDataSourcesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// A DataSource array, the same declared type SetItemDataSourcesRequest sends, so the list
        /// can be edited and written back without conversion.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public DataSource[] DataSources;
    }

    [MessageContract(WrapperName = "GetItemDefinition", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemDefinitionRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "GetItemDefinitionResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemDefinitionResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The definition returns as a byte array, decoded from base64 by the serializer.
        /// SetItemDefinitionRequest takes the same type, so the bytes can go straight back.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public byte[] Definition;
    }

    [MessageContract(WrapperName = "GetItemHistoryLimit", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemHistoryLimitRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "GetItemHistoryLimitResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemHistoryLimitResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// HistoryLimit (int), IsSystem (bool) and SystemLimit (int), in Order 0 to 2. An int
        /// cannot be null, so each limit always carries a number, 0 if the element had that value.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public int HistoryLimit;
        /// <summary>
        /// The bool precedes SystemLimit here, while SetItemHistoryLimitRequest puts its bool
        /// UseSystem before HistoryLimit and names it differently. The two contracts cannot be
        /// matched by field name or by position.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public bool IsSystem;
        /// <summary>
        /// A second int limit at Order 2. For example, a body with values 10, false and 30 would
        /// yield HistoryLimit 10, IsSystem false and SystemLimit 30, read strictly by position.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public int SystemLimit;
    }

    [MessageContract(WrapperName = "GetItemHistoryOptions", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemHistoryOptionsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "GetItemHistoryOptionsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemHistoryOptionsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// EnableManualSnapshotCreation, KeepExecutionSnapshots and Item in Order 0 to 2.
        /// SetItemHistoryOptionsRequest has the same three after its ItemPath, so the values can be
        /// assigned across unchanged.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public bool EnableManualSnapshotCreation;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public bool KeepExecutionSnapshots;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public ScheduleDefinitionOrReference Item;
    }

    [MessageContract(WrapperName = "GetItemLink", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemLinkRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "GetItemLinkResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemLinkResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The link target is returned as a string; the contract checks no format.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Link;
    }

    [MessageContract(WrapperName = "GetItemParameters", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemParametersRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Five body members: ItemPath, HistoryID, ForRendering, Values and Credentials.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string HistoryID;
        /// <summary>
        /// ForRendering is a bool, so it is always present in the body; an unassigned field sends
        /// false.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public bool ForRendering;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 3)] public ParameterValue[] Values;
        /// <summary>
        /// DataSourceCredentials[] is last at Order 4. If it is unset, the field remains null
        /// rather than an empty array.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 4)] public DataSourceCredentials[] Credentials;
    }

    [MessageContract(WrapperName = "GetItemParametersResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemParametersResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// ItemParameter[] is also the type SetItemParametersRequest sends, so parameters read here
        /// can be edited and written back.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public ItemParameter[] Parameters;
    }

    [MessageContract(WrapperName = "GetItemReferences", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemReferencesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        /// <summary>
        /// ItemPath and ReferenceItemType, both strings, in Order 0 and 1.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string ReferenceItemType;
    }

    [MessageContract(WrapperName = "GetItemReferencesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemReferencesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The response element type is ItemReferenceData, while SetItemReferencesRequest sends
        /// ItemReference. Values read here are a different type from those written there.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public ItemReferenceData[] ItemReferences;
    }

    [MessageContract(WrapperName = "GetItemType", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemTypeRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "GetItemTypeResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetItemTypeResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The item type comes back as a string rather than an enum, so callers compare text and
        /// must handle any value the server returns.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Type;
    }

    [MessageContract(WrapperName = "GetModelItemPermissions", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetModelItemPermissionsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Model and ModelItemID (Order 0 and 1). The same two-string prefix opens
        /// GetModelItemPoliciesRequest, InheritModelItemParentSecurityRequest,
        /// ListModelDrillthroughReportsRequest and several other model requests.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Model;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string ModelItemID;
    }

    [MessageContract(WrapperName = "GetModelItemPermissionsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetModelItemPermissionsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Permissions as a string array; GetPermissionsResponse and GetSystemPermissionsResponse
        /// use the same field name and type.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] Permissions;
    }

    [MessageContract(WrapperName = "GetModelItemPolicies", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetModelItemPoliciesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Model;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string ModelItemID;
    }

    [MessageContract(WrapperName = "GetModelItemPoliciesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetModelItemPoliciesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Policy[] at Order 0 plus the InheritParent bool at Order 1, the same shape as
        /// GetPoliciesResponse. The bool is always present, even when the array is empty.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Policy[] Policies;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public bool InheritParent;
    }

    [MessageContract(WrapperName = "GetPermissions", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetPermissionsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "GetPermissionsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetPermissionsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The permissions come back as a plain string array, so callers test membership by string
        /// comparison.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] Permissions;
    }

    [MessageContract(WrapperName = "GetPolicies", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetPoliciesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "GetPoliciesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetPoliciesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Policy[] Policies;
        /// <summary>
        /// InheritParent is a value type and is always read as true or false alongside the policy
        /// array.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public bool InheritParent;
    }

    [MessageContract(WrapperName = "GetProperties", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetPropertiesRequest {
        /// <summary>
        /// This request declares two headers, ItemNamespaceHeader and TrustedUserHeader. Each is
        /// matched by its own element name, and neither affects the body, which still holds only
        /// ItemPath and Properties.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ItemNamespaceHeader ItemNamespaceHeader;
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        /// <summary>
        /// The request sends a Property array at Order 1, and the response answers with a Property
        /// array named Values. The same type flows both ways.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public Property[] Properties;
    }

    [MessageContract(WrapperName = "GetPropertiesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetPropertiesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The answer arrives as Values, not Properties, so the element name differs from the
        /// request's even though the type is the same.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Property[] Values;
    }

    [MessageContract(WrapperName = "GetReportServerConfigInfo", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetReportServerConfigInfoRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// ScaleOut is a single bool and the only body member; the request always sends either true
        /// or false.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public bool ScaleOut;
    }

    [MessageContract(WrapperName = "GetReportServerConfigInfoResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetReportServerConfigInfoResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The configuration is returned as one string; any structure inside it is left to the
        /// caller to parse.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ServerConfigInfo;
    }

    [MessageContract(WrapperName = "GetRoleProperties", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetRolePropertiesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Name and SiteUrl (Order 0 and 1). SiteUrl also appears in ListRolesRequest at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Name;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string SiteUrl;
    }

    [MessageContract(WrapperName = "GetRolePropertiesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetRolePropertiesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// TaskIDs (Order 0) comes before Description (Order 1) here. In CreateRoleRequest and
        /// SetRolePropertiesRequest, Description precedes TaskIDs, so the field names and not
        /// positions must guide any copying.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] TaskIDs;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string Description;
    }

    [MessageContract(WrapperName = "GetScheduleProperties", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetSchedulePropertiesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ScheduleID;
    }

    [MessageContract(WrapperName = "GetSchedulePropertiesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetSchedulePropertiesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// A single Schedule object is returned, the element type of
        /// ListSchedulesResponse.Schedules.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Schedule Schedule;
    }

    [MessageContract(WrapperName = "GetSubscriptionProperties", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetSubscriptionPropertiesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string SubscriptionID;
    }

    [MessageContract(WrapperName = "GetSubscriptionPropertiesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetSubscriptionPropertiesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Eight body members, Order 0 to 7. Compared with SetSubscriptionPropertiesRequest, this
        /// response adds Owner, Active and Status, which can't be written back through that
        /// contract.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Owner;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public ExtensionSettings ExtensionSettings;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public string Description;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 3)] public ActiveState Active;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 4)] public string Status;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 5)] public string EventType;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 6)] public string MatchData;
        /// <summary>
        /// ParameterValue[] at Order 7, the same declared type SetSubscriptionPropertiesRequest
        /// sends at Order 5.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 7)] public ParameterValue[] Parameters;
    }

    [MessageContract(WrapperName = "GetSystemPermissions", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetSystemPermissionsRequest {
        /// <summary>
        /// No body member: the GetSystemPermissions wrapper element is sent empty, and the only
        /// data is this header.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "GetSystemPermissionsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetSystemPermissionsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// A string array named Permissions, matching the field name in GetPermissionsResponse and
        /// GetModelItemPermissionsResponse.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] Permissions;
    }

    [MessageContract(WrapperName = "GetSystemPolicies", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetSystemPoliciesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "GetSystemPoliciesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetSystemPoliciesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Policy[] only. Unlike GetPoliciesResponse, there is no InheritParent bool in this
        /// response.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Policy[] Policies;
    }

    [MessageContract(WrapperName = "GetSystemProperties", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetSystemPropertiesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// GetSystemPropertiesRequest takes a Property array and GetSystemPropertiesResponse
        /// answers with a Property array under the name Values.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Property[] Properties;
    }

    [MessageContract(WrapperName = "GetSystemPropertiesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetSystemPropertiesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Property[] Values;
    }

    [MessageContract(WrapperName = "GetUserModel", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetUserModelRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Model and Perspective, both strings, in Order 0 and 1.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Model;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string Perspective;
    }

    [MessageContract(WrapperName = "GetUserModelResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class GetUserModelResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The model comes back as raw bytes in Definition, decoded from base64 by the serializer.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public byte[] Definition;
    }

    [MessageContract(WrapperName = "InheritModelItemParentSecurity", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class InheritModelItemParentSecurityRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// The same Model and ModelItemID pair as the other model requests; the response has only
        /// the header.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Model;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string ModelItemID;
    }

    [MessageContract(WrapperName = "InheritModelItemParentSecurityResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class InheritModelItemParentSecurityResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "InheritParentSecurity", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class InheritParentSecurityRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// One ItemPath string. The response below has only the header, so no policy data comes
        /// back from this call.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "InheritParentSecurityResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class InheritParentSecurityResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "IsSSLRequired", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class IsSSLRequiredRequest {
        /// <summary>
        /// Header only: the IsSSLRequired wrapper has no body children.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "IsSSLRequiredResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class IsSSLRequiredResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The answer is a bool named after the operation with a Result suffix, the naming pattern
        /// used for the single-value results in this file.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public bool IsSSLRequiredResult;
    }

    [MessageContract(WrapperName = "ListCacheRefreshPlans", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListCacheRefreshPlansRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// A single ItemPath; the answer lists CacheRefreshPlan objects.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "ListCacheRefreshPlansResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListCacheRefreshPlansResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public CacheRefreshPlan[] CacheRefreshPlans;
    }

    [MessageContract(WrapperName = "ListChildren", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListChildrenRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// ItemPath (Order 0) and Recursive (Order 1). Recursive is a value type, so an unassigned
        /// field sends false.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public bool Recursive;
    }

    [MessageContract(WrapperName = "ListChildrenResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListChildrenResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// CatalogItem[] named CatalogItems, the same field name and type
        /// ListDependentItemsResponse uses.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public CatalogItem[] CatalogItems;
    }

    [MessageContract(WrapperName = "ListDatabaseCredentialRetrievalOptions", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListDatabaseCredentialRetrievalOptionsRequest {
        /// <summary>
        /// Header-only request, like several List operations here: ListEvents,
        /// ListExecutionSettings, ListExtensionTypes, ListItemTypes, ListJobTypes, ListJobs,
        /// ListModelItemTypes, ListParameterStates, ListParameterTypes, ListScheduleStates and
        /// ListSecurityScopes.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "ListDatabaseCredentialRetrievalOptionsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListDatabaseCredentialRetrievalOptionsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// A string array with the operation name plus Result as its field name, and so as its
        /// element name on the wire.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] ListDatabaseCredentialRetrievalOptionsResult;
    }

    [MessageContract(WrapperName = "ListDependentItems", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListDependentItemsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "ListDependentItemsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListDependentItemsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Returns CatalogItem entries under CatalogItems; ListParentsResponse returns the same
        /// type under ListParentsResult instead.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public CatalogItem[] CatalogItems;
    }

    [MessageContract(WrapperName = "ListEvents", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListEventsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "ListEventsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListEventsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The Event array is the only body member; an empty list and a null field are both
        /// possible values.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Event[] Events;
    }

    [MessageContract(WrapperName = "ListExecutionSettings", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListExecutionSettingsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "ListExecutionSettingsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListExecutionSettingsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// String array of setting names; the element name ListExecutionSettingsResult comes from
        /// the field name, so it must keep that spelling.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] ListExecutionSettingsResult;
    }

    [MessageContract(WrapperName = "ListExtensionTypes", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListExtensionTypesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "ListExtensionTypesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListExtensionTypesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The extension types come back as strings. ListExtensionsRequest takes one such string as
        /// its ExtensionType field.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] ListExtensionTypesResult;
    }

    [MessageContract(WrapperName = "ListExtensions", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListExtensionsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// A single ExtensionType string, typically one of the values ListExtensionTypesResponse
        /// returns, since both are plain strings.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ExtensionType;
    }

    [MessageContract(WrapperName = "ListExtensionsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListExtensionsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Extension[] named Extensions. The contract fixes no count, so callers check for null and
        /// empty.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Extension[] Extensions;
    }

    [MessageContract(WrapperName = "ListItemHistory", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListItemHistoryRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "ListItemHistoryResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListItemHistoryResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// ItemHistorySnapshot[] under the name ItemHistory.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public ItemHistorySnapshot[] ItemHistory;
    }

    [MessageContract(WrapperName = "ListItemTypes", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListItemTypesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "ListItemTypesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListItemTypesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// A string array; like the other List results here, its element name is the field name
        /// with the Result suffix.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] ListItemTypesResult;
    }

    [MessageContract(WrapperName = "ListJobActionsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListJobActionsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// A string array named ListJobActionsResult.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] ListJobActionsResult;
    }

    [MessageContract(WrapperName = "ListJobStatesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListJobStatesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// A string array named ListJobStatesResult.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] ListJobStatesResult;
    }

    [MessageContract(WrapperName = "ListJobTypes", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListJobTypesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "ListJobTypesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListJobTypesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The job types come back as strings under ListJobTypesResult.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] ListJobTypesResult;
    }

    [MessageContract(WrapperName = "ListJobs", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListJobsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "ListJobsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListJobsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Job[] named Jobs, the only body member of the ListJobsResponse wrapper.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Job[] Jobs;
    }

    [MessageContract(WrapperName = "ListModelDrillthroughReports", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListModelDrillthroughReportsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Model and ModelItemID in Order 0 and 1. SetModelDrillthroughReportsRequest opens with
        /// the same pair and adds the report array at Order 2.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Model;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string ModelItemID;
    }

    [MessageContract(WrapperName = "ListModelDrillthroughReportsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListModelDrillthroughReportsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// ModelDrillthroughReport[], the same declared type SetModelDrillthroughReportsRequest
        /// sends.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public ModelDrillthroughReport[] Reports;
    }

    [MessageContract(WrapperName = "ListModelItemChildren", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListModelItemChildrenRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Model;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string ModelItemID;
        /// <summary>
        /// Recursive is a value-type bool at Order 2, after Model and ModelItemID. An unassigned
        /// field sends false.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public bool Recursive;
    }

    [MessageContract(WrapperName = "ListModelItemChildrenResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListModelItemChildrenResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// ModelItem[] named ModelItems.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public ModelItem[] ModelItems;
    }

    [MessageContract(WrapperName = "ListModelItemTypes", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListModelItemTypesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "ListModelItemTypesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListModelItemTypesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// A string array named ListModelItemTypesResult.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] ListModelItemTypesResult;
    }

    [MessageContract(WrapperName = "ListModelPerspectives", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListModelPerspectivesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// One Model string; the answer is a ModelCatalogItem array.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Model;
    }

    [MessageContract(WrapperName = "ListModelPerspectivesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListModelPerspectivesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public ModelCatalogItem[] ModelCatalogItems;
    }

    [MessageContract(WrapperName = "ListMySubscriptions", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListMySubscriptionsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// The field name ItemPathOrSiteURL spells URL in capitals, unlike the SiteUrl fields
        /// elsewhere. The element name follows it, so the two spellings are distinct on the wire.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPathOrSiteURL;
    }

    [MessageContract(WrapperName = "ListMySubscriptionsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListMySubscriptionsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Subscription[] named SubscriptionItems, the same name and type ListSubscriptionsResponse
        /// and ListSubscriptionsUsingDataSourceResponse use.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Subscription[] SubscriptionItems;
    }

    [MessageContract(WrapperName = "ListParameterStates", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListParameterStatesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "ListParameterStatesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListParameterStatesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// A string array named ListParameterStatesResult.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] ListParameterStatesResult;
    }

    [MessageContract(WrapperName = "ListParameterTypes", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListParameterTypesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "ListParameterTypesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListParameterTypesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// A string array named ListParameterTypesResult.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] ListParameterTypesResult;
    }

    [MessageContract(WrapperName = "ListParents", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListParentsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// One ItemPath string at Order 0.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "ListParentsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListParentsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The parents come back as CatalogItem[] under ListParentsResult, not under the
        /// CatalogItems name that ListChildrenResponse uses.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public CatalogItem[] ListParentsResult;
    }

    [MessageContract(WrapperName = "ListRoles", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListRolesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// SecurityScope (Order 0) and SiteUrl (Order 1). ListTasksRequest takes SecurityScope
        /// alone.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string SecurityScope;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string SiteUrl;
    }

    [MessageContract(WrapperName = "ListRolesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListRolesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Role[] named Roles.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Role[] Roles;
    }

    [MessageContract(WrapperName = "ListScheduleStates", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListScheduleStatesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "ListScheduleStatesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListScheduleStatesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// A string array named ListScheduleStatesResult.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] ListScheduleStatesResult;
    }

    [MessageContract(WrapperName = "ListScheduledItems", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListScheduledItemsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// The schedule's identifier string at Order 0; matching items come back as CatalogItem[].
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ScheduleID;
    }

    [MessageContract(WrapperName = "ListScheduledItemsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListScheduledItemsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// CatalogItem[] under the name Items, the same name and type FindItemsResponse uses.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public CatalogItem[] Items;
    }

    [MessageContract(WrapperName = "ListSchedules", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListSchedulesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// SiteUrl alone forms the body; a null value and an empty string are both allowed by the
        /// contract.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string SiteUrl;
    }

    [MessageContract(WrapperName = "ListSchedulesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListSchedulesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Schedule[] named Schedules, whose elements are the type GetSchedulePropertiesResponse
        /// returns singly.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Schedule[] Schedules;
    }

    [MessageContract(WrapperName = "ListSecurityScopes", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListSecurityScopesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "ListSecurityScopesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListSecurityScopesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// A string array named ListSecurityScopesResult, holding the strings that ListRolesRequest
        /// and ListTasksRequest take as SecurityScope.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string[] ListSecurityScopesResult;
    }

    [MessageContract(WrapperName = "ListSubscriptions", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListSubscriptionsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// The same ItemPathOrSiteURL field as ListMySubscriptionsRequest, with identical
        /// capitalization.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPathOrSiteURL;
    }

    [MessageContract(WrapperName = "ListSubscriptionsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListSubscriptionsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Subscription[] SubscriptionItems;
    }

    [MessageContract(WrapperName = "ListSubscriptionsUsingDataSource", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListSubscriptionsUsingDataSourceRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// One DataSource string; the answer is a Subscription array under SubscriptionItems.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string DataSource;
    }

    [MessageContract(WrapperName = "ListSubscriptionsUsingDataSourceResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListSubscriptionsUsingDataSourceResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Subscription[] SubscriptionItems;
    }

    [MessageContract(WrapperName = "ListTasks", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListTasksRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// One SecurityScope string at Order 0.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string SecurityScope;
    }

    [MessageContract(WrapperName = "ListTasksResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ListTasksResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// An array named Tasks of the type named Task as resolved in this namespace.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Task[] Tasks;
    }

    [MessageContract(WrapperName = "Logoff", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class LogoffRequest {
        /// <summary>
        /// Header-only request; the Logoff wrapper element is empty.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
    }

    [MessageContract(WrapperName = "LogoffResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class LogoffResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "LogonUser", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class LogonUserRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// These three body fields are lower-case, unlike the rest of the file. Element names
        /// follow field names, so the wire elements are userName, password and authority, and
        /// renaming a field to PascalCase would change what is sent.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string userName;
        /// <summary>
        /// The password travels as a plain string body element like any other member; this class
        /// does nothing to it.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string password;
        /// <summary>
        /// The authority string is at Order 2, after userName and password.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public string authority;
    }

    [MessageContract(WrapperName = "LogonUserResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class LogonUserResponse {
        /// <summary>
        /// Header only; a successful call returns nothing else in the body.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "MoveItem", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class MoveItemRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// ItemPath (Order 0) then Target (Order 1), both strings, so only assigning by name keeps
        /// source and destination apart.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string Target;
    }

    [MessageContract(WrapperName = "MoveItemResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class MoveItemResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "PauseSchedule", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class PauseScheduleRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// The schedule's identifier string; ResumeScheduleRequest has the identical layout under a
        /// different wrapper name.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ScheduleID;
    }

    [MessageContract(WrapperName = "PauseScheduleResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class PauseScheduleResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "PrepareQuery", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class PrepareQueryRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Here DataSource is an object of the DataSource type, not the path string used under the
        /// same name by other requests.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public DataSource DataSource;
        /// <summary>
        /// The DataSetDefinition sent at Order 1 is the same type that comes back in
        /// PrepareQueryResponse.DataSettings.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public DataSetDefinition DataSet;
    }

    [MessageContract(WrapperName = "PrepareQueryResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class PrepareQueryResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// DataSettings, Changed and ParameterNames in Order 0 to 2. The field is named
        /// DataSettings, not DataSet as in the request, so the element names differ between the
        /// two.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public DataSetDefinition DataSettings;
        /// <summary>
        /// Changed is a value-type bool and is always present alongside DataSettings.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public bool Changed;
        /// <summary>
        /// ParameterNames is a string array; the contract does not tie its length to anything in
        /// DataSettings.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public string[] ParameterNames;
    }

    [MessageContract(WrapperName = "RegenerateModel", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class RegenerateModelRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// One Model string; the response returns only warnings.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Model;
    }

    [MessageContract(WrapperName = "RegenerateModelResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class RegenerateModelResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// A Warning array as the sole body member. A call can come back with warnings and no other
        /// result.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Warning[] Warnings;
    }

    [MessageContract(WrapperName = "RemoveAllModelItemPolicies", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class RemoveAllModelItemPoliciesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Only the Model string is sent. There is no ModelItemID, unlike most other model requests
        /// here.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Model;
    }

    [MessageContract(WrapperName = "RemoveAllModelItemPoliciesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class RemoveAllModelItemPoliciesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "ResumeSchedule", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ResumeScheduleRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Same single ScheduleID layout as PauseScheduleRequest and DeleteScheduleRequest; only
        /// the wrapper name differs.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ScheduleID;
    }

    [MessageContract(WrapperName = "ResumeScheduleResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ResumeScheduleResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetCacheOptions", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetCacheOptionsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// ItemPath, CacheItem and Item in Order 0 to 2. CacheItem is a bool and always written; an
        /// unassigned field sends false.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public bool CacheItem;
        /// <summary>
        /// Item is an ExpirationDefinition object that may be null independently of CacheItem; the
        /// contract doesn't tie one to the other.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public ExpirationDefinition Item;
    }

    [MessageContract(WrapperName = "SetCacheOptionsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetCacheOptionsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetCacheRefreshPlanPropertiesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetCacheRefreshPlanPropertiesResponse {
        /// <summary>
        /// Header only; the SetCacheRefreshPlanPropertiesResponse wrapper is empty.
        /// </summary>
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetDataDrivenSubscriptionProperties", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetDataDrivenSubscriptionPropertiesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Seven body members, Order 0 to 6, matching CreateDataDrivenSubscriptionRequest except
        /// that DataDrivenSubscriptionID replaces ItemPath at Order 0.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string DataDrivenSubscriptionID;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public ExtensionSettings ExtensionSettings;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public DataRetrievalPlan DataRetrievalPlan;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 3)] public string Description;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 4)] public string EventType;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 5)] public string MatchData;
        /// <summary>
        /// ParameterValueOrFieldReference[], the same declared type
        /// GetDataDrivenSubscriptionPropertiesResponse returns at Order 8.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 6)] public ParameterValueOrFieldReference[] Parameters;
    }

    [MessageContract(WrapperName = "SetDataDrivenSubscriptionPropertiesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetDataDrivenSubscriptionPropertiesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetDataSourceContents", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetDataSourceContentsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// DataSource (string, Order 0) then Definition (DataSourceDefinition, Order 1), the object
        /// GetDataSourceContentsResponse returns.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string DataSource;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public DataSourceDefinition Definition;
    }

    [MessageContract(WrapperName = "SetDataSourceContentsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetDataSourceContentsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetExecutionOptions", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetExecutionOptionsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// ItemPath, ExecutionSetting and Item in Order 0 to 2. The last two match
        /// GetExecutionOptionsResponse in name and type.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string ExecutionSetting;
        /// <summary>
        /// Item may be null; the contract sends whatever reference the caller assigns, without
        /// checking it against ExecutionSetting.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public ScheduleDefinitionOrReference Item;
    }

    [MessageContract(WrapperName = "SetExecutionOptionsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetExecutionOptionsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetItemDataSources", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetItemDataSourcesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        /// <summary>
        /// A DataSource array, the same declared type GetItemDataSourcesResponse returns, at Order
        /// 1 after ItemPath.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public DataSource[] DataSources;
    }

    [MessageContract(WrapperName = "SetItemDataSourcesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetItemDataSourcesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetItemDefinition", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetItemDefinitionRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// ItemPath, Definition and Properties in Order 0 to 2. Definition is bytes here, as in
        /// CreateCatalogItemRequest.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public byte[] Definition;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public Property[] Properties;
    }

    [MessageContract(WrapperName = "SetItemDefinitionResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetItemDefinitionResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Only warnings return. The item itself is not echoed back, unlike
        /// CreateCatalogItemResponse.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Warning[] Warnings;
    }

    [MessageContract(WrapperName = "SetItemHistoryLimit", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetItemHistoryLimitRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// ItemPath, UseSystem and HistoryLimit in Order 0 to 2. The int HistoryLimit is always
        /// written, so an unassigned field sends 0.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        /// <summary>
        /// UseSystem is a bool at Order 1, before HistoryLimit, which is the reverse of
        /// GetItemHistoryLimitResponse, where its bool IsSystem follows HistoryLimit.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public bool UseSystem;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public int HistoryLimit;
    }

    [MessageContract(WrapperName = "SetItemHistoryLimitResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetItemHistoryLimitResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetItemHistoryOptions", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetItemHistoryOptionsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        /// <summary>
        /// Two bools and an object after ItemPath. The bools are always serialized, and any
        /// unassigned one goes out as false.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public bool EnableManualSnapshotCreation;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public bool KeepExecutionSnapshots;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 3)] public ScheduleDefinitionOrReference Item;
    }

    [MessageContract(WrapperName = "SetItemHistoryOptionsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetItemHistoryOptionsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetItemLink", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetItemLinkRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// ItemPath then Link, both strings at Order 0 and 1.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string Link;
    }

    [MessageContract(WrapperName = "SetItemLinkResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetItemLinkResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetItemParameters", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetItemParametersRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        /// <summary>
        /// ItemParameter[], the type GetItemParametersResponse returns as Parameters.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public ItemParameter[] Parameters;
    }

    [MessageContract(WrapperName = "SetItemParametersResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetItemParametersResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetItemReferences", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetItemReferencesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        /// <summary>
        /// Sends ItemReference[], while GetItemReferencesResponse returns ItemReferenceData[]. The
        /// two arrays are different declared types.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public ItemReference[] ItemReferences;
    }

    [MessageContract(WrapperName = "SetItemReferencesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetItemReferencesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetModelDrillthroughReports", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetModelDrillthroughReportsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Model;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string ModelItemID;
        /// <summary>
        /// Model, ModelItemID and the report array in Order 0 to 2. The array type matches
        /// ListModelDrillthroughReportsResponse.Reports.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public ModelDrillthroughReport[] Reports;
    }

    [MessageContract(WrapperName = "SetModelDrillthroughReportsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetModelDrillthroughReportsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetModelItemPolicies", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetModelItemPoliciesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Model;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string ModelItemID;
        /// <summary>
        /// Policy[] at Order 2, after the Model and ModelItemID pair; GetModelItemPoliciesResponse
        /// returns the same element type.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public Policy[] Policies;
    }

    [MessageContract(WrapperName = "SetModelItemPoliciesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetModelItemPoliciesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetPolicies", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetPoliciesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        /// <summary>
        /// ItemPath then Policy[]. There is no InheritParent field to send, though
        /// GetPoliciesResponse returns one.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public Policy[] Policies;
    }

    [MessageContract(WrapperName = "SetPoliciesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetPoliciesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetProperties", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetPropertiesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        /// <summary>
        /// ItemPath then a Property array, the type GetPropertiesResponse returns under Values.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public Property[] Properties;
    }

    [MessageContract(WrapperName = "SetPropertiesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetPropertiesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetRoleProperties", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetRolePropertiesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Name;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string Description;
        /// <summary>
        /// Name, Description and TaskIDs in Order 0 to 2, the same layout as CreateRoleRequest.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public string[] TaskIDs;
    }

    [MessageContract(WrapperName = "SetRolePropertiesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetRolePropertiesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetScheduleProperties", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetSchedulePropertiesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Name at Order 0, then ScheduleID at Order 1, then ScheduleDefinition at Order 2. Both
        /// leading members are strings, so only their names keep them apart.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Name;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string ScheduleID;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public ScheduleDefinition ScheduleDefinition;
    }

    [MessageContract(WrapperName = "SetSchedulePropertiesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetSchedulePropertiesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetSubscriptionProperties", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetSubscriptionPropertiesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string SubscriptionID;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public ExtensionSettings ExtensionSettings;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public string Description;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 3)] public string EventType;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 4)] public string MatchData;
        /// <summary>
        /// Six body members, matching CreateSubscriptionRequest except that SubscriptionID replaces
        /// ItemPath at Order 0.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 5)] public ParameterValue[] Parameters;
    }

    [MessageContract(WrapperName = "SetSubscriptionPropertiesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetSubscriptionPropertiesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetSystemPolicies", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetSystemPoliciesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// A Policy array is the whole body; GetSystemPoliciesResponse returns the same element
        /// type.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Policy[] Policies;
    }

    [MessageContract(WrapperName = "SetSystemPoliciesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetSystemPoliciesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "SetSystemProperties", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetSystemPropertiesRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// The body is a single Property array, the type GetSystemPropertiesResponse returns under
        /// Values.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public Property[] Properties;
    }

    [MessageContract(WrapperName = "SetSystemPropertiesResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class SetSystemPropertiesResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "TestConnectForDataSourceDefinition", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class TestConnectForDataSourceDefinitionRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// DataSourceDefinition, UserName and Password in Order 0 to 2. The credentials are plain
        /// strings sent in the body alongside the definition.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public DataSourceDefinition DataSourceDefinition;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string UserName;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public string Password;
    }

    [MessageContract(WrapperName = "TestConnectForDataSourceDefinitionResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class TestConnectForDataSourceDefinitionResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// A bool result named after the operation, followed at Order 1 by ConnectError, a string
        /// that can be null or empty independently of the bool.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public bool TestConnectForDataSourceDefinitionResult;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string ConnectError;
    }

    [MessageContract(WrapperName = "TestConnectForItemDataSource", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class TestConnectForItemDataSourceRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// ItemPath, DataSourceName, UserName and Password in Order 0 to 3, all strings, so the
        /// Order values alone fix their positions on the wire.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string DataSourceName;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public string UserName;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 3)] public string Password;
    }

    [MessageContract(WrapperName = "TestConnectForItemDataSourceResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class TestConnectForItemDataSourceResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// The same shape as TestConnectForDataSourceDefinitionResponse: a bool result at Order 0
        /// and the ConnectError string at Order 1.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public bool TestConnectForItemDataSourceResult;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public string ConnectError;
    }

    [MessageContract(WrapperName = "UpdateItemExecutionSnapshot", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class UpdateItemExecutionSnapshotRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// One ItemPath string; the response below carries only the header.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string ItemPath;
    }

    [MessageContract(WrapperName = "UpdateItemExecutionSnapshotResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class UpdateItemExecutionSnapshotResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
    }

    [MessageContract(WrapperName = "ValidateExtensionSettings", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ValidateExtensionSettingsRequest {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public TrustedUserHeader TrustedUserHeader;
        /// <summary>
        /// Extension, ParameterValues and SiteUrl in Order 0 to 2. ParameterValues is
        /// ParameterValueOrFieldReference[], like the data-driven subscription contracts.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public string Extension;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 1)] public ParameterValueOrFieldReference[] ParameterValues;
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 2)] public string SiteUrl;
    }

    [MessageContract(WrapperName = "ValidateExtensionSettingsResponse", WrapperNamespace = ReportServerNamespace.Uri, IsWrapped = true)]
    public partial class ValidateExtensionSettingsResponse {
        [MessageHeader(Namespace = ReportServerNamespace.Uri)] public ServerInfoHeader ServerInfoHeader;
        /// <summary>
        /// Returns ExtensionParameter[] as ParameterErrors, the same element type
        /// GetExtensionSettingsResponse returns, so an empty array and null are both possible
        /// results.
        /// </summary>
        [MessageBodyMember(Namespace = ReportServerNamespace.Uri, Order = 0)] public ExtensionParameter[] ParameterErrors;
    }
}
