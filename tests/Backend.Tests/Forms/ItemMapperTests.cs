/*
 * Checks SpecificItemMapper.MapFromFullItems, which turns each stored form section and its generic
 * FullItemModel entries into a section of typed items. One section mixes five item types with
 * their responses and expects each to come out, in order, as its own class with its values carried
 * over. Another section has a null item list and must still map, with an empty list.
 */
using Microsoft.Extensions.Logging.Abstractions;
using Synemex.Forms.Domain.Mappers;
using Synemex.Forms.Domain.Models;
using Xunit;

namespace Backend.Tests.Forms;

public class ItemMapperTests
{
    [Fact]
    public void StoredItemsBecomeTheirTypedItemsWithTheirAnswers()
    {
        var option = Guid.NewGuid();
        // Each FullItemModel fills only the fields its Type uses, and the rest keep their
        // defaults.
        var section = new FormSectionWithFullItems
        {
            Id = Guid.NewGuid(),
            Name = new() { ["en"] = "Section" },
            Items = new()
            {
                new FullItemModel { Type = FormItemType.Heading, Size = "Large", Reference = "H" },
                new FullItemModel { Type = FormItemType.TextEntry, NumMarks = 1, TextResponse = new TextResponse { Response = "text" } },
                new FullItemModel { Type = FormItemType.EmailAddress, TextResponse = new TextResponse { Response = "a@example.org" } },
                new FullItemModel { Type = FormItemType.Numerical, CorrectValue = "4", NumericResponse = new NumericResponse { Response = "4" } },
                new FullItemModel
                {
                    Type = FormItemType.MultipleChoice, Options = new() { new InteractionOptionItem { Id = option, NumMarks = 2 } },
                    ChoiceResponse = new ChoiceResponse { Response = new() { option.ToString() } }
                }
            }
        };

        // One section in must give exactly one section out, with the same Id.
        var mapped = Assert.Single(new SpecificItemMapper(NullLogger.Instance).MapFromFullItems(new List<FormSectionWithFullItems> { section }));

        Assert.Equal(section.Id, mapped.Id);
        // Assert.Collection checks both count and order, so the mapped items must follow the
        // stored order. Strings are converted where the typed item needs it: Size "Large" becomes
        // Size.Large, and CorrectValue "4" becomes the number 4. The multiple-choice option keeps
        // its Guid.
        Assert.Collection(mapped.Items,
            i => Assert.Equal(Size.Large, Assert.IsType<HeadingDisplayItem>(i).Size),
            i => Assert.Equal("text", Assert.IsType<TextEntryInteractionItem>(i).Response.Response),
            i => Assert.Equal("a@example.org", Assert.IsType<EmailAddressInteraction>(i).Response.Response),
            i => Assert.Equal(4, Assert.IsType<NumericalInteraction>(i).CorrectValue),
            i => Assert.Equal(option, Assert.Single(Assert.IsType<MultipleChoiceInteractionItem>(i).Options).Id));
    }

    [Fact]
    public void SectionWithNoItemListIsKept()
    {
        // A null item list must neither throw nor drop the section.
        var section = new FormSectionWithFullItems { Id = Guid.NewGuid(), Items = null };

        var mapped = Assert.Single(new SpecificItemMapper(NullLogger.Instance).MapFromFullItems(new List<FormSectionWithFullItems> { section }));

        Assert.Equal(section.Id, mapped.Id);
        Assert.Empty(mapped.Items);
    }
}
