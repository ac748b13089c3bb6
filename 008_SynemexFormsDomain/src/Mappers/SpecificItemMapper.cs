/*
 * Turns template sections whose items are all FullItemModel, one model type holding the fields of
 * every item kind, into FormSection objects holding typed items. MapFromFullItems walks each
 * section in order and copies its header fields. It then dispatches each item on its Type to one
 * private Map method. That method copies the fields relevant to that kind and takes the answer
 * from the matching typed response property, such as TextResponse or LikertResponse. Items of
 * unlisted types are dropped. The only shared state is the logger, used when a numerical correct
 * value cannot be parsed.
 */
using Microsoft.Extensions.Logging;
using Synemex.Forms.Domain.Contracts;
using Synemex.Forms.Domain.Models;

namespace Synemex.Forms.Domain.Mappers
{
    /// <summary>
    /// Holds no state besides the logger; each call builds fresh lists and items.
    /// </summary>
    public class SpecificItemMapper : IItemMapper
    {
        /// <summary>
        /// Written to only by MapNumerical, when a correct value fails to parse.
        /// </summary>
        private readonly ILogger _logger;

        /// <summary>
        /// Takes a non-generic ILogger, so the caller decides the logging category.
        /// </summary>
        public SpecificItemMapper(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Returns a new list with one FormSection per input section, in input order. A null input
        /// gives an empty list rather than null, so callers can iterate the result directly.
        /// </summary>
        public List<FormSection> MapFromFullItems(List<FormSectionWithFullItems> sections)
        {
            var convertedSections = new List<FormSection>();

            if(sections == null)
            {
                return convertedSections;
            }

            foreach (var s in sections)
            {
                // Only FormTemplateId, Id, Name and Ordinal are carried over from the section.
                // Items starts empty so the switch below can append to it.
                var ns = new FormSection
                {
                    FormTemplateId = s.FormTemplateId,
                    Id = s.Id,
                    Name = s.Name,
                    Ordinal = s.Ordinal,
                    Items = new List<BaseFormItem>()
                };

                // A section whose Items is null or empty is still returned, with no items.
                if (s.Items != null)
                {
                    // Items keep their source order; Ordinal is copied, not used for sorting.
                    foreach (var i in s.Items)
                    {
                        // Dispatches on the item's Type value, not its runtime type, because every
                        // source item is a FullItemModel.
                        switch (i.Type)
                        {
                            case FormItemType.Heading:
                                {
                                    ns.Items.Add(MapHeading(i));
                                    break;
                                }
                            case FormItemType.Text:
                                {
                                    ns.Items.Add(MapText(i));
                                    break;
                                }
                            case FormItemType.TextEntry:
                                {
                                    ns.Items.Add(MapTextEntry(i));
                                    break;
                                }
                            case FormItemType.EmbeddedFiles:
                                {
                                    ns.Items.Add(MapEmbeddedFiles(i));
                                    break;
                                }
                            case FormItemType.EmailAddress:
                                {
                                    ns.Items.Add(MapEmailAddress(i));
                                    break;
                                }
                            case FormItemType.Numerical:
                                {
                                    ns.Items.Add(MapNumerical(i));
                                    break;
                                }
                            // DataPicker and DateTimePicker are separate types, mapped by
                            // MapDataPicker and MapDateTime respectively.
                            case FormItemType.DataPicker:
                                {
                                    ns.Items.Add(MapDataPicker(i));
                                    break;
                                }
                            case FormItemType.DateTimePicker:
                                {
                                    ns.Items.Add(MapDateTime(i));
                                    break;
                                }
                            case FormItemType.FileUpload:
                                {
                                    ns.Items.Add(MapFileUpload(i));
                                    break;
                                }
                            case FormItemType.Signature:
                                {
                                    ns.Items.Add(MapSignature(i));
                                    break;
                                }
                            case FormItemType.LikertScale:
                                {
                                    ns.Items.Add(MapLikert(i));
                                    break;
                                }
                            case FormItemType.MultipleChoice:
                                {
                                    ns.Items.Add(MapMultipleChoice(i));
                                    break;
                                }
                            case FormItemType.GroupMatrix:
                                {
                                    ns.Items.Add(MapGroupMatrix(i));
                                    break;
                                }
                            // Any other Type is dropped without logging, so a new item type needs
                            // its own case and Map method or it vanishes from the mapped section.
                            default:
                                {
                                    break;
                                }

                        }
                    }
                }

                // Added even when no item was mapped, so the output has as many sections as the
                // input.
                convertedSections.Add(ns);
            }

            return convertedSections;
        }

        /// <summary>
        /// Heading and text are the only mappings that carry Alignment, Size and TextColour.
        /// </summary>
        private BaseFormItem MapHeading(FullItemModel item)
        {
            if (item == null)
            {
                return null;
            }

            // The TryParse result is ignored: a null, empty or unknown Size string leaves size at
            // default(Size), the enum's zero value. The parse is case-sensitive and also accepts
            // numeric strings, e.g. "1" gives the Size whose value is 1.
            Enum.TryParse(item.Size, out Size size);

            return new HeadingDisplayItem
            {
                Alignment = item.Alignment,
                HideResponses = item.HideResponses,
                Id = item.Id,
                Mandatory = item.Mandatory,
                Reference = item.Reference,
                Ordinal = item.Ordinal,
                Size = size,
                TextColour = item.TextColour,
                Type = item.Type,
                Value = item.Value,
                BackgroundColour = item.BackgroundColour
            };
        }

        /// <summary>
        /// Same fields and the same Size fallback as MapHeading, but builds a TextDisplayItem.
        /// </summary>
        private BaseFormItem MapText(FullItemModel item)
        {
            if (item == null)
            {
                return null;
            }

            Enum.TryParse(item.Size, out Size size);

            return new TextDisplayItem
            {
                Alignment = item.Alignment,
                HideResponses = item.HideResponses,
                Id = item.Id,
                Mandatory = item.Mandatory,
                Reference = item.Reference,
                Ordinal = item.Ordinal,
                Size = size,
                TextColour = item.TextColour,
                Type = item.Type,
                Value = item.Value,
                BackgroundColour = item.BackgroundColour
            };
        }

        /// <summary>
        /// The answer comes from TextResponse. DisplayType and DefaultValueText are carried over
        /// unchanged.
        /// </summary>
        private BaseFormItem MapTextEntry(FullItemModel item)
        {
            return item == null ? null : new TextEntryInteractionItem
            {
                HideResponses = item.HideResponses,
                Id = item.Id,
                Reference = item.Reference,
                Mandatory = item.Mandatory,
                Ordinal = item.Ordinal,
                Type = item.Type,
                Value = item.Value,
                BackgroundColour = item.BackgroundColour,
                DefaultValueText = item.DefaultValueText,
                DisplayType = item.DisplayType,
                NumMarks = item.NumMarks,
                Prompt = item.Prompt,
                ShowAdvanced = item.ShowAdvanced,
                Response = item.TextResponse,
            };
        }

        /// <summary>
        /// Display only: copies the Resources list but no prompt, marks or response.
        /// </summary>
        private BaseFormItem MapEmbeddedFiles(FullItemModel item)
        {
            return item == null ? null : new EmbeddedFilesDisplayItem
            {
                HideResponses = item.HideResponses,
                Id = item.Id,
                Mandatory = item.Mandatory,
                Reference = item.Reference,
                Ordinal = item.Ordinal,
                Type = item.Type,
                Value = item.Value,
                BackgroundColour = item.BackgroundColour,
                Resources = item.Resources
            };
        }

        /// <summary>
        /// Takes its answer from TextResponse, the same source as text entry, and adds
        /// SendResponseByEmail.
        /// </summary>
        private BaseFormItem MapEmailAddress(FullItemModel item)
        {
            return item == null ? null : new EmailAddressInteraction
            {
                HideResponses = item.HideResponses,
                Id = item.Id,
                Mandatory = item.Mandatory,
                Ordinal = item.Ordinal,
                Reference = item.Reference,
                Type = item.Type,
                Value = item.Value,
                BackgroundColour = item.BackgroundColour,
                DefaultValueText = item.DefaultValueText,
                NumMarks = item.NumMarks,
                Prompt = item.Prompt,
                SendResponseByEmail = item.SendResponseByEmail,
                Response = item.TextResponse
            };
        }

        /// <summary>
        /// The only mapping that converts values: the string DefaultValue and CorrectValue become
        /// nullable doubles.
        /// </summary>
        private BaseFormItem MapNumerical(FullItemModel item)
        {
            if (item == null)
            {
                return null;
            }

            // A default that fails double.TryParse, which follows the current culture, becomes
            // null without a log entry, e.g. "abc" gives null.
            var defValue = (null as double?);
            if (item.DefaultValue != null && double.TryParse(item.DefaultValue, out var outDefValue))
            {
                defValue = outDefValue;
            }

            // A blank or whitespace correct value means none and is not logged. A non-numeric one
            // such as "ten" is logged as an error and also left null, so a bad number does not
            // stop the mapping.
            double? correctValue = null;
            if (!string.IsNullOrWhiteSpace(item.CorrectValue))
            {
                if (double.TryParse(item.CorrectValue, out var outCorrectValue))
                {
                    correctValue = outCorrectValue;
                }
                else
                {
                    _logger.LogError($"Error mapping from full item to numeric item: cannot convert correct value '{item.CorrectValue}' to a double.");
                }
            }

            // The answer comes from NumericResponse, the typed numeric answer, rather than
            // TextResponse.
            return new NumericalInteraction
            {
                HideResponses = item.HideResponses,
                Id = item.Id,
                Mandatory = item.Mandatory,
                Ordinal = item.Ordinal,
                Type = item.Type,
                Value = item.Value,
                Reference = item.Reference,
                BackgroundColour = item.BackgroundColour,
                NumMarks = item.NumMarks,
                Prompt = item.Prompt,
                DefaultValue = defValue,
                ShowAdvanced = item.ShowAdvanced,
                CorrectValue = correctValue,
                Response = item.NumericResponse,
            };
        }

        /// <summary>
        /// Copies DataType, GroupType and SchemeType, with DataPickerResponse as the answer.
        /// </summary>
        private BaseFormItem MapDataPicker(FullItemModel item)
        {
            return item == null ? null : new DataPickerInteraction
            {
                HideResponses = item.HideResponses,
                Id = item.Id,
                Mandatory = item.Mandatory,
                Ordinal = item.Ordinal,
                Type = item.Type,
                Value = item.Value,
                BackgroundColour = item.BackgroundColour,
                Prompt = item.Prompt,
                DataType = item.DataType,
                GroupType = item.GroupType,
                SchemeType = item.SchemeType,
                Response = item.DataPickerResponse
            };
        }

        /// <summary>
        /// Unlike MapNumerical, CorrectValue stays a string here. The meeting fields IsMeeting and
        /// MeetingTitle, DateFormat and the DatePickerResponse answer are copied as they are.
        /// </summary>
        private BaseFormItem MapDateTime(FullItemModel item)
        {
            return item == null ? null : new DateTimePickerInteraction
            {
                HideResponses = item.HideResponses,
                Id = item.Id,
                Mandatory = item.Mandatory,
                Ordinal = item.Ordinal,
                Type = item.Type,
                Value = item.Value,
                BackgroundColour = item.BackgroundColour,
                NumMarks = item.NumMarks,
                Prompt = item.Prompt,
                ShowAdvanced = item.ShowAdvanced,
                CorrectValue = item.CorrectValue,
                DateFormat = item.DateFormat,
                ValidateResponse = item.ValidateResponse,
                Response = item.DatePickerResponse,
                Reference = item.Reference,
                IsMeeting = item.IsMeeting,
                MeetingTitle = item.MeetingTitle
            };
        }

        /// <summary>
        /// Copies prompt and marks, with FileUploadResponse as the answer.
        /// </summary>
        private BaseFormItem MapFileUpload(FullItemModel item)
        {
            return item == null ? null : new FileUploadInteractionItem
            {
                HideResponses = item.HideResponses,
                Id = item.Id,
                Mandatory = item.Mandatory,
                Ordinal = item.Ordinal,
                Type = item.Type,
                Value = item.Value,
                BackgroundColour = item.BackgroundColour,
                NumMarks = item.NumMarks,
                Prompt = item.Prompt,
                Response = item.FileUploadResponse,
                Reference = item.Reference
            };
        }

        /// <summary>
        /// Carries the sign-off settings RequestSignOff and RequestSignOffAs plus ValidateResponse,
        /// with SignatureResponse as the answer.
        /// </summary>
        private BaseFormItem MapSignature(FullItemModel item)
        {
            return item == null ? null : new SignatureInteractionItem
            {
                HideResponses = item.HideResponses,
                Id = item.Id,
                Mandatory = item.Mandatory,
                Ordinal = item.Ordinal,
                Type = item.Type,
                Value = item.Value,
                BackgroundColour = item.BackgroundColour,
                Prompt = item.Prompt,
                RequestSignOff = item.RequestSignOff,
                ValidateResponse = item.ValidateResponse,
                RequestSignOffAs = item.RequestSignOffAs,
                Response = item.SignatureResponse,
                Reference = item.Reference
            };
        }

        /// <summary>
        /// Copies the grid definition (Columns, Rows, Marks, Descriptors, JustificationSettings)
        /// together with LikertResponse.
        /// </summary>
        private BaseFormItem MapLikert(FullItemModel item)
        {
            return item == null ? null : new LikertInteractionItem
            {
                HideResponses = item.HideResponses,
                Id = item.Id,
                Mandatory = item.Mandatory,
                Ordinal = item.Ordinal,
                Type = item.Type,
                Value = item.Value,
                BackgroundColour = item.BackgroundColour,
                Columns = item.Columns,
                Rows = item.Rows,
                Marks = item.Marks,
                Descriptors = item.Descriptors,
                JustificationSettings = item.JustificationSettings,
                NumMarks = item.NumMarks,
                Prompt = item.Prompt,
                ShowAdvanced = item.ShowAdvanced,
                Response = item.LikertResponse,
                Reference = item.Reference

            };
        }

        /// <summary>
        /// Shares the Columns field with Likert but has no Rows. RoleType and GroupMatrixResponse
        /// are copied.
        /// </summary>
        private BaseFormItem MapGroupMatrix(FullItemModel item)
        {
            return item == null ? null : new GroupMatrixInteractionItem
            {
                HideResponses = item.HideResponses,
                Id = item.Id,
                Mandatory = item.Mandatory,
                Ordinal = item.Ordinal,
                Type = item.Type,
                Value = item.Value,
                BackgroundColour = item.BackgroundColour,
                Columns = item.Columns,
                NumMarks = item.NumMarks,
                Prompt = item.Prompt,
                ShowAdvanced = item.ShowAdvanced,
                RoleType = item.RoleType,
                Response = item.GroupMatrixResponse,
                Reference = item.Reference
            };
        }

        /// <summary>
        /// DefaultValue is passed through as a string, unlike the numeric parse in MapNumerical.
        /// Option limits, options and display flags are copied, with ChoiceResponse as the answer.
        /// </summary>
        private BaseFormItem MapMultipleChoice(FullItemModel item)
        {
            return item == null ? null : new MultipleChoiceInteractionItem
            {
                HideResponses = item.HideResponses,
                Id = item.Id,
                Mandatory = item.Mandatory,
                Ordinal = item.Ordinal,
                Type = item.Type,
                Value = item.Value,
                BackgroundColour = item.BackgroundColour,
                DefaultValue = item.DefaultValue,
                DefaultSubValue = item.DefaultSubValue,
                Prompt = item.Prompt,
                MinOptions = item.MinOptions,
                MaxOptions = item.MaxOptions,
                Options = item.Options,
                AddOtherOption = item.AddOtherOption,
                DisplayAsDropdown = item.DisplayAsDropdown,
                ShuffleAnswers = item.ShuffleAnswers,
                SortAlphabetically = item.SortAlphabetically,
                Response = item.ChoiceResponse,
                Reference = item.Reference
            };
        }
    }
}
