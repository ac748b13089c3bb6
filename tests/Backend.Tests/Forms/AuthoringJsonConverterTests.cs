/*
 * Checks that AuthoringJsonConverter reads a BaseFormItem as the concrete class named by its Type
 * value, and writes items with their own members. The options are built once and shared by every
 * test, so each serialise and deserialise call goes through the converter.
 */
using System.Text.Json;
using Synemex.Forms.Domain;
using Synemex.Forms.Domain.Models;
using Xunit;

namespace Backend.Tests.Forms;

public class AuthoringJsonConverterTests
{
    private static readonly JsonSerializerOptions Options = new() { Converters = { new AuthoringJsonConverter() } };

    [Theory]
    [InlineData("Text", typeof(TextDisplayItem))]
    [InlineData("Heading", typeof(HeadingDisplayItem))]
    [InlineData("EmbeddedFiles", typeof(EmbeddedFilesDisplayItem))]
    [InlineData("TextEntry", typeof(TextEntryInteractionItem))]
    [InlineData("MultipleChoice", typeof(MultipleChoiceInteractionItem))]
    [InlineData("FileUpload", typeof(FileUploadInteractionItem))]
    [InlineData("EmailAddress", typeof(EmailAddressInteraction))]
    [InlineData("Signature", typeof(SignatureInteractionItem))]
    [InlineData("Numerical", typeof(NumericalInteraction))]
    [InlineData("DateTimePicker", typeof(DateTimePickerInteraction))]
    [InlineData("DataPicker", typeof(DataPickerInteraction))]
    [InlineData("LikertScale", typeof(LikertInteractionItem))]
    [InlineData("GroupMatrix", typeof(GroupMatrixInteractionItem))]
    public void ReadsEachItemAsTheClassItsTypeNames(string type, Type expected)
    {
        // Reference is a base member and must come through for every concrete class.
        var items = JsonSerializer.Deserialize<List<BaseFormItem>>($"[{{\"Type\":\"{type}\",\"Reference\":\"R1\"}}]", Options);

        Assert.IsType(expected, items[0]);
        Assert.Equal("R1", items[0].Reference);
    }

    /// <summary>
    /// A lowercase "type" property is read too. An unknown type name or a missing discriminator
    /// gives null instead of an exception.
    /// </summary>
    [Theory]
    [InlineData("{\"type\":\"TextEntry\"}", true)]
    [InlineData("{\"Type\":\"Unknown\"}", false)]
    [InlineData("{\"Reference\":\"R1\"}", false)]
    public void ReadsEitherCaseOfTheDiscriminatorAndGivesNullForOthers(string json, bool read)
    {
        var item = JsonSerializer.Deserialize<BaseFormItem>(json, Options);

        Assert.Equal(read, item != null);
    }

    [Fact]
    public void WritesTheItemsOwnMembers()
    {
        var section = new FormSection
        {
            Items = new List<BaseFormItem>
            {
                new NumericalInteraction { Type = FormItemType.Numerical, CorrectValue = 4, Response = new NumericResponse { Response = "4" } }
            }
        };

        // The item sits in a List<BaseFormItem>, yet CorrectValue must appear in the output, so
        // writing uses the runtime class rather than the declared base type.
        var json = JsonSerializer.Serialize(section, Options);
        // The cast only succeeds if the written Type value led the reader back to
        // NumericalInteraction.
        var read = (NumericalInteraction)JsonSerializer.Deserialize<FormSection>(json, Options).Items[0];

        Assert.Contains("\"CorrectValue\":4", json);
        Assert.Equal(4, read.CorrectValue);
        Assert.Equal("4", read.Response.Response);
    }
}
