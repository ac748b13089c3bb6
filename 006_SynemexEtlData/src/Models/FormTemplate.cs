/*
 * Models a form template as a tree. A template holds one version. The version holds per-language
 * properties, tags and content items. Each item holds properties, columns and rows, and columns
 * and rows hold their own per-language properties. Every record below the template inherits
 * FormTemplateBase. This means each one carries the tenant, template and version keys itself and
 * can be stored as its own row without a reference to its parent.
 */
namespace Synemex.Etl.Data.Models;

/// <summary>
/// CreatedBy here is a Guid, unlike ModelBase's string creator.
/// </summary>
public class FormTemplate
{

    public Guid FormTemplateId { get; set; }
    public Guid TenantId { get; set; }
    public Guid CreatedBy { get; set; }
    public string? OrganisationHierarchy { get; set; }
    public FormTemplateVersion? FormTemplateVersion { get; set; }
}

/// <summary>
/// These key fields repeat on every version-level record, so each nested record can be matched to
/// its template version on its own.
/// </summary>
public class FormTemplateBase
{
	public Guid TenantId { get; set; }
	public Guid FormTemplateId { get; set; }
	public string? OrganisationHierarchy { get; set; }
	public int FormTemplateVersionId { get; set; }
}

/// <summary>
/// Keeps the raw version JSON alongside the property, content and tag lists, which may be null when
/// not loaded.
/// </summary>
public class FormTemplateVersion : FormTemplateBase
{
	public string? FormTemplateVersionJson { get; set; }
	public DateTime DatePublished { get; set; }
	public DateTime DateCreated { get; set; }
	public DateTime DateUpdated { get; set; }
	public Guid CreatedBy { get; set; }
	public List<FormTemplateVersionProperties>? FormTemplateVersionProperties { get; set; }
	public List<FormTemplateVersionContent>? FormTemplateVersionContent { get; set; }
	public List<FormTemplateVersionTag>? FormTemplateVersionTag { get; set; }
}

public class FormTemplateVersionProperties : FormTemplateBase
{
	public string? Language { get; set; }

	public string? Name { get; set; }

	public string? Description { get; set; }
}

public class FormTemplateVersionTag : FormTemplateBase
{
	public int FormTemplateVersionTagKey { get; set; }

	public string? Value { get; set; }
}

/// <summary>
/// One content item in the version, ordered by Ordinal; SectionId is optional, and its text,
/// columns and rows sit in the nested lists.
/// </summary>
public class FormTemplateVersionContent : FormTemplateBase
{
	public Guid ItemId { get; set; }
	public string? ItemType { get; set; }
	public string? ItemReference { get; set; }
	public int Ordinal { get; set; }
	public Guid? SectionId { get; set; }
	public List<FormTemplateVersionContentProperties>? FormTemplateVersionContentProperties { get; set; }
	public List<FormTemplateVersionContentColumn>? FormTemplateVersionContentColumn { get; set; }
	public List<FormTemplateVersionContentRow>? FormTemplateVersionContentRow { get; set; }
}

public class FormTemplateVersionContentProperties : FormTemplateBase
{
	public Guid ItemId { get; set; }
	public string? Language { get; set; }

	public string? Prompt { get; set; }

	public string? Description { get; set; }
}

/// <summary>
/// A column record keyed by ItemId, RowId and ColumnId together, with a reference and an ordinal;
/// its per-language values sit in its properties list, which repeats the same ids.
/// </summary>
public class FormTemplateVersionContentColumn : FormTemplateBase
{
	public Guid ItemId { get; set; }
	public string? Language { get; set; }
	public Guid RowId { get; set; }
	public Guid ColumnId { get; set; }
	public string? ColumnReference { get; set; }
	public int Ordinal { get; set; }

	public List<FormTemplateVersionContentColumnProperties>? FormTemplateVersionContentColumnProperties { get; set; }
}

public class FormTemplateVersionContentColumnProperties : FormTemplateBase
{
	public Guid ItemId { get; set; }
	public string? Language { get; set; }
	public Guid RowId { get; set; }
	public Guid ColumnId { get; set; }
	public string? Value { get; set; }
}

/// <summary>
/// A row record keyed by ItemId and RowId, with a reference and an ordinal; its per-language values
/// sit in its properties list, matched by the same ids and Language.
/// </summary>
public class FormTemplateVersionContentRow : FormTemplateBase
{
	public Guid ItemId { get; set; }
	public string? Language { get; set; }
	public Guid RowId { get; set; }
	public string? RowReference { get; set; }
	public int Ordinal { get; set; }

	public List<FormTemplateVersionContentRowProperties>? FormTemplateVersionContentRowProperties { get; set; }
}

public class FormTemplateVersionContentRowProperties : FormTemplateBase
{
	public Guid ItemId { get; set; }
	public string? Language { get; set; }
	public Guid RowId { get; set; }
	public string? Value { get; set; }
}
