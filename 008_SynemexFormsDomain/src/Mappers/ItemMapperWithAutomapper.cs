/*
 * Turns form sections whose items carry a Type value into sections holding typed item models,
 * using the injected AutoMapper IMapper. Each section is mapped first and its Items list is then
 * replaced with a new list. Each source item is mapped to the concrete class its Type selects and
 * appended in source order. The mapper's configuration must hold a map for every source and target
 * pair used here, or AutoMapper throws at Map.
 */
namespace Synemex.Forms.Domain.Mappers;

using AutoMapper;
using Synemex.Forms.Domain.Contracts;
using Synemex.Forms.Domain.Models;
using System.Collections.Generic;

public class ItemMapperWithAutomapper : IItemMapper
{
    /// <summary>
    /// Configured AutoMapper instance, held for the object's lifetime and used for both section and
    /// item maps.
    /// </summary>
    private readonly IMapper _mapper;

    public ItemMapperWithAutomapper(IMapper mapper)
    {
        _mapper = mapper;
    }

    public List<FormSection> MapFromFullItems(List<FormSectionWithFullItems>? sections)
    {
        var result = new List<FormSection>();

        // A null input returns an empty list rather than null, so callers can iterate the result
        // directly.
        if (sections == null)
        {
            return result;
        }

        foreach (var section in sections)
        {
            var mappedSection = _mapper.Map<FormSection>(section);
            // Whatever Items the section map produced is thrown away. Items come only from the
            // switch below, so a null source Items list gives an empty list, not null.
            mappedSection.Items = new List<BaseFormItem>();

            if (section.Items != null)
            {
                foreach (var item in section.Items)
                {
                    // Each Type value selects one concrete class; for example,
                    // FormItemType.LikertScale maps to LikertInteractionItem. An item whose Type
                    // matches no case is left out, so a section can end with fewer items than its
                    // source.
                    switch (item.Type)
                    {
                        case FormItemType.Heading:
                            mappedSection.Items.Add(_mapper.Map<HeadingDisplayItem>(item));
                            break;
                        case FormItemType.Text:
                            mappedSection.Items.Add(_mapper.Map<TextDisplayItem>(item));
                            break;
                        case FormItemType.TextEntry:
                            mappedSection.Items.Add(_mapper.Map<TextEntryInteractionItem>(item));
                            break;
                        case FormItemType.EmbeddedFiles:
                            mappedSection.Items.Add(_mapper.Map<EmbeddedFilesDisplayItem>(item));
                            break;
                        case FormItemType.EmailAddress:
                            mappedSection.Items.Add(_mapper.Map<EmailAddressInteraction>(item));
                            break;
                        case FormItemType.Numerical:
                            mappedSection.Items.Add(_mapper.Map<NumericalInteraction>(item));
                            break;
                        case FormItemType.DataPicker:
                            mappedSection.Items.Add(_mapper.Map<DataPickerInteraction>(item));
                            break;
                        case FormItemType.DateTimePicker:
                            mappedSection.Items.Add(_mapper.Map<DateTimePickerInteraction>(item));
                            break;
                        case FormItemType.FileUpload:
                            mappedSection.Items.Add(_mapper.Map<FileUploadInteractionItem>(item));
                            break;
                        case FormItemType.Signature:
                            mappedSection.Items.Add(_mapper.Map<SignatureInteractionItem>(item));
                            break;
                        case FormItemType.LikertScale:
                            mappedSection.Items.Add(_mapper.Map<LikertInteractionItem>(item));
                            break;
                        case FormItemType.MultipleChoice:
                            mappedSection.Items.Add(_mapper.Map<MultipleChoiceInteractionItem>(item));
                            break;
                        case FormItemType.GroupMatrix:
                            mappedSection.Items.Add(_mapper.Map<GroupMatrixInteractionItem>(item));
                            break;
                    }
                }
            }

            // Sections keep their input order, and items keep their order within each section.
            result.Add(mappedSection);
        }

        return result;
    }
}
