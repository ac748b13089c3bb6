/*
 * A flat item shape carrying the settings and response fields of every item kind at once, grouped
 * by the kind each block serves. Most groups match fields on the typed item classes. Each kind's
 * answer, however, sits in its own named property (TextResponse, NumericResponse, LikertResponse
 * and so on), where the typed classes all use Response.
 */
namespace Synemex.Forms.Domain.Models;

using Synemex.Forms.Domain.Attributes;
using System.Collections.Generic;

public class FullItemModel: FormInteractionItem
{
    /// <summary>
    /// Feedback and Correct also appear on InteractionOptionItem, the per-option type.
    /// </summary>
    [Translatable(TextStyle.Plain)]
    public Dictionary<string, string> Feedback { get; set; }

    // MULTIPLE CHOICE/CHECKBOX AND SORTING

    public bool Correct { get; set; }
    /// <summary>
    /// Float, the same as MarkInteractionItem.NumMarks.
    /// </summary>
    public float NumMarks { get; set; }

    // TEXT ENTRY
    public TextDisplayType DisplayType { get; set; }
    public ResponseValidations ValidateResponse { get; set; }
    /// <summary>
    /// Held as a string here, whereas NumericalInteraction stores CorrectValue and DefaultValue as
    /// nullable doubles.
    /// </summary>
    public string CorrectValue { get; set; }
    public bool ShowAdvanced { get; set; }
    public string DefaultValue { get; set; }
    [Translatable(TextStyle.Plain)]
    public Dictionary<string, string> DefaultValueText { get; set; }
    public TextResponse TextResponse { get; set; }

    // NUMERICAL
    public NumericResponse NumericResponse { get; set; }

    // EMAIL ADDRESS
    public DataType DataType { get; set; }
    public string GroupType { get; set; }
    public string SchemeType { get; set; }

    // DATEPICKER
    public DataPickerResponse DataPickerResponse { get; set; }
    public DateFormats DateFormat { get; set; }
    public string MeetingTitle { get; set; }
    public bool IsMeeting { get; set; }
    public bool SendResponseByEmail { get; set; }
    public DateTimeResponse DatePickerResponse { get; set; }

    // EMBEDDED FILES
    public List<Resource> Resources { get; set; }
    public string ResourceIdentifier { get; set; }
    // FILE UPLOAD
    public string FileUri { get; set; }
    public string Size { get; set; }
    public ResourceType ResourceType { get; set; }
    public FileUploadResponse FileUploadResponse { get; set; }

    // LIKERT
    public List<LikertRow> Rows { get; set; }
    public List<LikertColumn> Columns { get; set; }
    public List<LikertMark> Marks { get; set; }
    public List<LikertDescriptor> Descriptors { get; set; }
    public List<LikertJustificationSetting> JustificationSettings { get; set; }
    public LikertResponse LikertResponse { get; set; }

    // ROLE ASSIGNMENT 
    public RoleType RoleType { get; set; }

    // GROUP MATRIX
    public GroupMatrixResponse GroupMatrixResponse { get; set; }

    // MULTIPLE CHOICE / SORTING
    public List<InteractionOptionItem> Options { get; set; }
    public int? MinOptions { get; set; }
    public int? MaxOptions { get; set; }
    public bool AddOtherOption { get; set; }
    public bool DisplayAsDropdown { get; set; }
    public bool ShuffleAnswers { get; set; }
    public bool SortAlphabetically { get; set; }
    public string DefaultSubValue { get; set; }
    public ChoiceResponse ChoiceResponse { get; set; }

    // SIGNATURE
    public DateFormats RequestSignOffAs { get; set; }
    public bool RequestSignOff { get; set; }
    public SignatureResponse SignatureResponse { get; set; }

    // STYLING

    public Alignment Alignment { get; set; }
    public string TextColour { get; set; }

}
