/*
 * Tests the extension methods of FormResponseWithMetadata: validation and its defaults, total and
 * actual scores, hiding responses, and the steps that pass meetings, referenced questions and
 * evidence to data services. Response builds a minimal response that passes validation: a
 * location, the fixed Submitter, and one section holding the given items. The service-facing tests
 * hand in CallRecorder proxies and check the arguments of the recorded calls.
 */
using Synemex.Evidence;
using Synemex.Evidence.Models;
using Synemex.Forms.Domain.Contracts;
using Synemex.Forms.Domain.Models;
using Synemex.Security.Core;
using Microsoft.Extensions.Configuration;
using Xunit;

namespace Backend.Tests.Forms;

public class FormResponseWithMetadataExtensionsTests
{
    private static readonly Guid Submitter = Guid.NewGuid();

    /// <summary>
    /// MpUrl, SubmitterId and a non-empty template Id are the values that the validation cases
    /// below remove one at a time.
    /// </summary>
    private static FormResponseWithMetadata Response(params BaseFormItem[] items) => new()
    {
        MpUrl = "http://127.0.0.1/myprogress",
        SubmitterId = Submitter,
        ResponseContent = new FormTemplate
        {
            Id = Guid.NewGuid(),
            Name = new Dictionary<string, string> { ["en"] = "Interview" },
            Sections = new List<FormSection> { new() { Items = items.ToList() } }
        }
    };

    [Fact]
    public void CheckValidResponseFillsTheDefaults()
    {
        var userId = Guid.NewGuid();
        var response = Response();
        // Email for later, with both assessor details filled in, passes validation.
        response.EmailForLater = true;
        response.AssessorName = "Ann Lee";
        response.AssessorEmailAddress = "ann@example.org";

        // The submitter is replaced by the passed user Id even though Response set it to
        // Submitter, and the observed student defaults to that same user.
        response.CheckValidResponse(userId.ToString());

        Assert.Equal(userId, response.SubmitterId);
        Assert.NotEqual(Guid.Empty, response.Id);
        Assert.Equal("Mobile2", response.Origin);
        Assert.NotEqual(DateTime.MinValue, response.DateCompleted);
        Assert.Equal(userId, response.ObservedStudentId);
    }

    /// <summary>
    /// Each case removes one required value and expects a plain Exception with this exact message.
    /// </summary>
    [Theory]
    [InlineData("mpUrl", "No Myprogress location")]
    [InlineData("content", "No response content found")]
    [InlineData("templateId", "No form template Id (Id on ResponseContent object) found")]
    [InlineData("emailSignOff", "Assessor details have not been completed for email sign off or email for later workflow.")]
    public void CheckValidResponseRefusesIncompleteResponses(string missing, string message)
    {
        var response = Response();
        switch (missing)
        {
            // A whitespace-only location counts as missing.
            case "mpUrl": response.MpUrl = " "; break;
            case "content": response.ResponseContent = null; break;
            case "templateId": response.ResponseContent.Id = Guid.Empty; break;
            // The email sign-off workflow needs assessor details, which Response leaves empty.
            case "emailSignOff": response.Workflow = "EmailSignOff"; break;
        }

        // Assert.Throws requires the exact type System.Exception, so a derived exception would
        // fail the test.
        Assert.Equal(message, Assert.Throws<Exception>(() => response.CheckValidResponse(Guid.NewGuid().ToString())).Message);
    }

    [Fact]
    public void TotalScoreTakesTheBestOptionsRowsAndMarks()
    {
        // Worked total: the choice takes its best two options, 5 + 3 = 8. The Likert takes the
        // highest mark per row, 4 for Row1 and 2 for Row2, giving 6. The text entry adds 1.5, so 8
        // + 6 + 1.5 = 15.5.
        var response = Response(
            new MultipleChoiceInteractionItem
            {
                MaxOptions = 2,
                Options = new List<InteractionOptionItem>
                {
                    new() { NumMarks = 5 }, new() { NumMarks = 3 }, new() { NumMarks = 1 }
                }
            },
            new LikertInteractionItem
            {
                Marks = new List<LikertMark>
                {
                    new() { RowId = Row1, Value = 4 }, new() { RowId = Row1, Value = 1 }, new() { RowId = Row2, Value = 2 }
                }
            },
            new TextEntryInteractionItem { NumMarks = 1.5f });

        response.CalculateTotalScore();

        Assert.Equal(15.5f, response.TotalScore);
    }

    /// <summary>
    /// Shared row Ids let several marks and responses name the same row.
    /// </summary>
    private static readonly Guid Row1 = Guid.NewGuid();
    private static readonly Guid Row2 = Guid.NewGuid();

    /// <summary>
    /// With a correct value of 4, only the answer "4" earns the 2 marks. With no correct value, any
    /// non-empty answer earns them, and an empty answer never does.
    /// </summary>
    [Theory]
    [InlineData(4.0, "4", 2f)]
    [InlineData(4.0, "5", 0f)]
    [InlineData(4.0, "", 0f)]
    [InlineData(null, "7", 2f)]
    [InlineData(null, "", 0f)]
    public void NumericAnswersScoreOnlyWhenRightOrUnmarked(double? correct, string answer, float expected)
    {
        var response = Response(new NumericalInteraction { CorrectValue = correct, NumMarks = 2, Response = new NumericResponse { Response = answer } });

        response.CalculateActualScore();

        Assert.Equal(expected, response.ActualScore);
    }

    [Fact]
    public void ActualScoreAddsChosenOptionsCellsAndAnsweredText()
    {
        var chosen = Guid.NewGuid();
        var column = Guid.NewGuid();
        // The chosen option earns 2 through the response's match on its Id. The unchosen option's
        // 3 is not counted.
        var choice = new MultipleChoiceInteractionItem
        {
            Options = new List<InteractionOptionItem>
            {
                new() { Id = chosen, NumMarks = 2, SubOptions = new() }, new() { Id = Guid.NewGuid(), NumMarks = 3, SubOptions = new() }
            },
            Response = new ChoiceResponse { Response = new List<string> { chosen.ToString() } }
        };
        // Only the Row1 cell is answered, so its mark of 4 counts and Row2's mark of 1 does not.
        var likert = new LikertInteractionItem
        {
            Marks = new List<LikertMark> { new() { RowId = Row1, ColumnId = column, Value = 4 }, new() { RowId = Row2, ColumnId = column, Value = 1 } },
            Response = new LikertResponse { Response = new List<LikertItemResponse> { new() { RowId = Row1, ColumnId = column } } }
        };
        var text = new TextEntryInteractionItem { NumMarks = 1, Response = new TextResponse { Response = "Done" } };
        var emptyText = new TextEntryInteractionItem { NumMarks = 1, Response = new TextResponse { Response = "" } };

        var response = Response(choice, likert, text, emptyText);
        // Worked total: 2 from the option, 4 from the Likert cell, 1 from the answered text and
        // nothing from the empty text, giving 7. Each item's own share is also written to its
        // response's Score.
        response.CalculateActualScore();

        Assert.Equal(7f, response.ActualScore);
        Assert.Equal(2f, choice.Response.Score);
        Assert.Equal(4f, likert.Response.Score);
        // An empty answer leaves Score null rather than setting it to 0.
        Assert.Null(emptyText.Response.Score);
    }

    [Fact]
    public void HideHiddenResponsesCopiesEachItemsFlag()
    {
        var hidden = new TextEntryInteractionItem { HideResponses = true, Response = new TextResponse() };
        var shown = new NumericalInteraction { HideResponses = false, Response = new NumericResponse { Hidden = true } };

        // Each item's HideResponses flag overwrites its response's Hidden in both directions:
        // false clears the true that the shown item's response started with.
        Response(hidden, shown).HideHiddenResponses();

        Assert.True(hidden.Response.Hidden);
        Assert.False(shown.Response.Hidden);
    }

    [Fact]
    public async Task MeetingsAreMadeForAnsweredMeetingDatesAboutTheObservedStudent()
    {
        var student = Guid.NewGuid();
        // Only this item is a meeting with a full date. plainDate is neither marked as a meeting
        // nor complete, and the single expected call shows that it makes no meeting.
        var meetingItem = new DateTimePickerInteraction
        {
            Id = Guid.NewGuid(), IsMeeting = true, MeetingTitle = "Review",
            Response = new DateTimeResponse { Response = new SimpleDate { YearResponse = 2026, MonthResponse = 3, DayResponse = 4 } }
        };
        var plainDate = new DateTimePickerInteraction { Response = new DateTimeResponse { Response = new SimpleDate { YearResponse = 2026 } } };
        var response = Response(meetingItem, plainDate);
        response.Id = Guid.NewGuid();
        response.ObservedStudentId = student;
        var (meetings, recorder) = CallRecorder.Create<IMeetingDataService>();

        await response.ProcessResponseMeetings(meetings);

        // The meeting is about the observed student, not the submitter, and takes its date from
        // the year, month and day parts.
        var meeting = (Meeting)Assert.Single(recorder.Calls).Args[0];
        Assert.Equal(student, meeting.SubjectId);
        Assert.Equal(Submitter, meeting.SubmitterId);
        Assert.Equal(new DateTime(2026, 3, 4), meeting.Date);
        Assert.Equal(response.Id, meeting.ResponseId);
        Assert.Equal(meetingItem.Id, meeting.InteractionId);
    }

    [Fact]
    public async Task ReferencedQuestionsAreStoredAgainstTheSubmitter()
    {
        var referenced = new TextEntryInteractionItem { Type = FormItemType.TextEntry, Reference = "Q1", Response = new TextResponse { Response = "Yes" } };
        // The second item has no Reference, so only the first is stored.
        var response = Response(referenced, new TextEntryInteractionItem { Response = new TextResponse { Response = "No" } });
        var (responses, recorder) = CallRecorder.Create<IFormResponseDataService>();

        await response.ProcessQuestionReferences(responses);

        var call = Assert.Single(recorder.Calls);
        // The arguments are the submitter's Id, then the response model, which holds the item type
        // as text and the response serialised to JSON.
        Assert.Equal(Submitter, call.Args[0]);
        var stored = (BaseItemResponseModel)call.Args[1];
        Assert.Equal("Q1", stored.Reference);
        Assert.Equal("TextEntry", stored.ItemType);
        Assert.Contains("\"Response\":\"Yes\"", (string)stored.Response);
    }

    [Theory]
    [InlineData(false, 0)]
    [InlineData(true, 1)]
    public async Task EvidenceIsAddedForMappedBranchesAndMarkedWhenGraded(bool graded, int marks)
    {
        var response = Response();
        // Only branch-1 asks to be added as evidence, so only it gets an evidence record and an
        // EvidenceId.
        response.ResponseContent.FrameworkMappings = new List<FrameworkMappings>
        {
            new() { BranchId = "branch-1", AddAsEvidence = true }, new() { BranchId = "branch-2", AddAsEvidence = false }
        };
        // A mark is expected only when a grading scheme and a value are both set.
        if (graded)
        {
            response.EvidenceGradingSchemeId = "scheme";
            response.EvidenceGradingSchemeValue = "Pass";
        }

        var (evidence, evidenceCalls) = CallRecorder.Create<IEvidenceRepository>();
        var (markRepository, markCalls) = CallRecorder.Create<IMarkRepository>();
        var context = new RequestContext();
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string> { ["AppSettings:ApiGatewayUrl"] = "http://127.0.0.1/" }).Build();

        await response.ProcessFrameworkEvidence(evidence, markRepository, context, configuration);

        // The evidence payload is the second argument. Its source link joins ApiGatewayUrl with
        // the response's completed path.
        var added = (EvidenceCreateForOther)Assert.Single(evidenceCalls.Calls).Args[1];
        Assert.Equal("branch-1", added.WhatForDetailId);
        Assert.Equal(Submitter.ToString(), added.WhoForId);
        Assert.Equal($"http://127.0.0.1/Epads/FormResponses/{response.Id}/completed", added.SourceDetailUri);
        Assert.Equal(marks, markCalls.Calls.Count);
        // The EvidenceId comes from CallRecorder's string answer for a Task<string> method and is
        // written back onto the mapping.
        Assert.NotNull(response.ResponseContent.FrameworkMappings[0].EvidenceId);
        Assert.Null(response.ResponseContent.FrameworkMappings[1].EvidenceId);
    }

    /// <summary>
    /// Gives fixed tenant, user and role values; no test checks them directly.
    /// </summary>
    private class RequestContext : IRequestContext
    {
        public string TenantId => "tenant";
        public string UserId => "assessor";
        public string RoleId => "role";
        public List<string> OrganisationIds => new();
        public string DefaultLocalizationKey => "en";
    }
}
