/*
 * Extension methods that check, score and post-process a submitted form response by walking
 * ResponseContent.Sections and each section's Items. CheckValidResponse fills in defaults
 * (submitter, Id, origin, completion time) and throws when required data is missing. The two score
 * methods add up per-item marks; CalculateActualScore also writes each scored item's Score. The
 * async Process methods send meetings, referenced answers and framework evidence to injected
 * services. They read SubmitterId!.Value whenever ObservedStudentId is empty, so they depend on
 * SubmitterId having been set, which CheckValidResponse does only when userId parses as a Guid.
 */
using System.Globalization;
using Synemex.Evidence;
using Synemex.Evidence.Models;
using Synemex.Forms.Domain.Contracts;
using Synemex.Security.Core;

namespace Synemex.Forms.Domain.Models;

public static class FormResponseWithMetadataExtensions
{
    /// <summary>
    /// Works in place and in order, so any defaults set before a throw stay applied. For example,
    /// Id is already generated when a missing MpUrl causes the exception.
    /// </summary>
    public static void CheckValidResponse(this FormResponseWithMetadata response, string userId)
    {
        // A userId that is not a Guid leaves any existing SubmitterId untouched. A valid one
        // replaces whatever value the response already held.
        if (Guid.TryParse(userId, out Guid submitterId))
            response.SubmitterId = submitterId;

        if (response.Id == Guid.Empty)
            response.Id = Guid.NewGuid();

        if (string.IsNullOrWhiteSpace(response.MpUrl))
            throw new Exception("No Myprogress location");

        if (response.ResponseContent == null)
            throw new Exception("No response content found");

        // Only null is replaced; an empty Origin string is kept as it is.
        if (response.Origin == null)
            response.Origin = "Mobile2";

        if (response.ResponseContent.Id == Guid.Empty)
            throw new Exception("No form template Id (Id on ResponseContent object) found");

        // DateTime.MinValue is the default value of an unset DateTime, so it is treated as not
        // completed yet.
        if (response.DateCompleted == DateTime.MinValue)
            response.DateCompleted = DateTime.UtcNow;

        // && binds tighter than ||, so this reads as (Workflow is "EmailSignOff" and there is no
        // observed student) or EmailForLater is true. For example, "EmailSignOff" with
        // ObservedStudentId set and EmailForLater false skips the assessor check.
        if (response.Workflow == "EmailSignOff" && !response.ObservedStudentId.HasValue ||
            response.EmailForLater.GetValueOrDefault())
            if (string.IsNullOrWhiteSpace(response.AssessorEmailAddress) ||
                string.IsNullOrWhiteSpace(response.AssessorName))
                throw new Exception(
                    "Assessor details have not been completed for email sign off or email for later workflow.");

        // For email-for-later, an empty observed student becomes the submitter, so later subject
        // and WhoFor lookups resolve to the submitter. An observed student that is already set is
        // kept.
        if (response.EmailForLater.HasValue && response.EmailForLater.Value)
        {
            response.ObservedStudentId ??= response.SubmitterId;
        }
    }

    /// <summary>
    /// Maximum achievable score. Expects Sections and every section's Items to be non-null; a null
    /// collection throws when the foreach starts.
    /// </summary>
    public static void CalculateTotalScore(this FormResponseWithMetadata response)
    {
        float responseScore = 0;
        foreach (FormSection section in response.ResponseContent.Sections)
            responseScore += CalculateSectionTotalScore(section);

        response.TotalScore = responseScore;
    }

    /// <summary>
    /// Marks actually earned. As a side effect, this sets Score on each item response the section
    /// pass decides to score.
    /// </summary>
    public static void CalculateActualScore(this FormResponseWithMetadata response)
    {
        float responseScore = 0;
        foreach (FormSection section in response.ResponseContent.Sections)
            responseScore += CalculateSectionActualScore(section);

        response.ActualScore = responseScore;
    }

    /// <summary>
    /// Only items with a non-null Response are matched, and the first matching case wins. Item
    /// types not listed here add nothing.
    /// </summary>
    private static float CalculateSectionActualScore(FormSection section)
    {
        float score = 0;
        foreach (BaseFormItem item in section.Items)
        {
            switch (item)
            {
                // When CorrectValue is set, the answer earns full marks only if CorrectValue
                // parses (invariant culture, local time) to exactly the answered date and time.
                // Otherwise any answered date part earns full marks.
                case DateTimePickerInteraction {Response: not null} dateInteraction:
                {
                    if (!string.IsNullOrEmpty(dateInteraction.CorrectValue))
                    {
                        // Reset first so that a score left over from an earlier run cannot survive
                        // a wrong or unparsable answer.
                        dateInteraction.Response.Score = 0;
                        if (DateTime.TryParse(dateInteraction.CorrectValue, CultureInfo.InvariantCulture,
                                DateTimeStyles.AssumeLocal, out DateTime cVal)
                            && cVal == dateInteraction.Response.Response.ToDateTime())
                        {
                            score += dateInteraction.NumMarks;
                            dateInteraction.Response.Score = dateInteraction.NumMarks;
                        }

                        break;
                    }

                    // If no year, month, day or time is answered, continue moves to the next item
                    // and leaves Score unchanged.
                    if (!dateInteraction.Response.Response.YearResponse.HasValue &&
                        !dateInteraction.Response.Response.MonthResponse.HasValue &&
                        !dateInteraction.Response.Response.DayResponse.HasValue &&
                        !dateInteraction.Response.Response.TimeResponse.HasValue)
                        continue;

                    score += dateInteraction.NumMarks;
                    dateInteraction.Response.Score = dateInteraction.NumMarks;
                    break;
                }
                case NumericalInteraction {Response: not null} numInteraction:
                {
                    // double.Parse uses the current culture and throws on non-numeric text. A
                    // wrong numeric answer scores nothing, with Score left as it was. With no
                    // correct value set, any answer earns full marks.
                    if (numInteraction.CorrectValue != null && !string.IsNullOrEmpty(numInteraction.Response.Response) &&
                        numInteraction.CorrectValue == double.Parse(numInteraction.Response.Response))
                    {
                        score += numInteraction.NumMarks;
                        numInteraction.Response.Score = numInteraction.NumMarks;
                    }
                    else if (numInteraction.CorrectValue == null && !string.IsNullOrEmpty(numInteraction.Response.Response))
                    {
                        score += numInteraction.NumMarks;
                        numInteraction.Response.Score = numInteraction.NumMarks;
                    }

                    break;
                }
                // Multiple choice earns the sum of NumMarks over every option whose Id string
                // appears in Response. An empty selection leaves Score unchanged.
                case MultipleChoiceInteractionItem {Response: not null} multipleChoiceInteraction:
                {
                    if (multipleChoiceInteraction.Response.Response.Any())
                    {
                        // If any option has sub-options, only sub-options are scored and top-level
                        // options are ignored; otherwise the top-level options are used. For
                        // example, options A (2) and B (3) with no sub-options, both selected,
                        // give 5.
                        IEnumerable<InteractionOptionItem> options = multipleChoiceInteraction.Options.SelectMany(o => o.SubOptions)
                            .Concat(multipleChoiceInteraction.Options.SelectMany(o => o.SubOptions).Any()
                                ? Array.Empty<InteractionOptionItem>()
                                : multipleChoiceInteraction.Options);

                        float score1 = options.Where(o => multipleChoiceInteraction.Response.Response.Contains(o.Id.ToString()))
                            .Sum(o => o.NumMarks);

                        score += score1;
                        multipleChoiceInteraction.Response.Score = score1;
                    }

                    break;
                }
                // Adds the Value of each mark cell whose RowId and ColumnId match a selected
                // row/column pair. For example, row 1 column 2 worth 3 plus row 2 column 1 worth 1
                // gives 4.
                case LikertInteractionItem {Response: not null} likertInteraction:
                {
                    if (likertInteraction.Response.Response.Any())
                    {
                        float score1 = likertInteraction.Marks.Where(m =>
                            likertInteraction.Response.Response.Any(r =>
                                r.RowId == m.RowId && r.ColumnId == m.ColumnId)).Sum(m => (float) m.Value);

                        score += score1;
                        likertInteraction.Response.Score = score1;
                    }

                    break;
                }
                // Any non-empty text earns full marks; the content itself is not checked.
                case TextEntryInteractionItem {Response: not null} textInteraction:
                {
                    if (!string.IsNullOrEmpty(textInteraction.Response.Response))
                    {
                        score += textInteraction.NumMarks;
                        textInteraction.Response.Score = textInteraction.NumMarks;
                    }

                    break;
                }
                // An upload counts once it has a non-empty ResourceIdentifier.
                case FileUploadInteractionItem {Response: not null} fileInteraction:
                {
                    if (!string.IsNullOrEmpty(fileInteraction.Response.ResourceIdentifier))
                    {
                        score += fileInteraction.NumMarks;
                        fileInteraction.Response.Score = fileInteraction.NumMarks;
                    }

                    break;
                }
                // The when guard sends an email item with empty text past every case, so it adds
                // nothing.
                case EmailAddressInteraction {Response: not null} emailInteraction
                    when !string.IsNullOrEmpty(emailInteraction.Response.Response):
                    score += emailInteraction.NumMarks;
                    emailInteraction.Response.Score = emailInteraction.NumMarks;
                    break;
            }
        }

        return score;
    }

    /// <summary>
    /// Adds up the best possible marks per item without reading any responses.
    /// </summary>
    private static float CalculateSectionTotalScore(FormSection section)
    {
        float score = 0;
        foreach (BaseFormItem item in section.Items)
        {
            if (item is MultipleChoiceInteractionItem multipleChoiceInteraction)
            {
                // Options are sorted by their own NumMarks, and the top MaxOptions are taken (null
                // means all). Each contributes its own marks, or its best sub-option's marks if it
                // has any. Null Options give 0. For example, marks 5, 3 and 1 with MaxOptions 2
                // give 8.
                score += multipleChoiceInteraction.Options?.OrderByDescending(o => o.NumMarks)
                    .Take(multipleChoiceInteraction.MaxOptions ?? int.MaxValue).Select(o =>
                        o.SubOptions is not null && o.SubOptions.Any()
                            ? o.SubOptions.Max(so => so.NumMarks)
                            : o.NumMarks).Sum(m => m) ?? 0;

                continue;
            }

            if (item is LikertInteractionItem likertInteraction)
            {
                // Takes the best Value in each row and adds these together. For example, row r1
                // with values {1, 3} and row r2 with {2} give 5.
                score += likertInteraction.Marks.GroupBy(m => m.RowId).Select(g => g.Max(m => m.Value))
                    .Sum(v => (float) v);

                continue;
            }

            // Any other item counts toward the total only if it is a MarkInteractionItem, and then
            // it adds its NumMarks.
            if (item is MarkInteractionItem markInteraction) score += markInteraction.NumMarks;
        }

        return score;
    }

    /// <summary>
    /// Builds one Meeting per answered date item flagged IsMeeting, with the observed student, or
    /// else the submitter, as subject. SubmitterId!.Value is always read, so a null SubmitterId
    /// throws InvalidOperationException.
    /// </summary>
    public static async Task ProcessResponseMeetings(this FormResponseWithMetadata response,
        IMeetingDataService meetingDataService)
    {
        var meetings = new List<Meeting>();

        foreach (var section in response.ResponseContent.Sections)
        foreach (var interaction in section.Items)
            if (interaction is DateTimePickerInteraction {IsMeeting: true, Response: not null} dateTimePickerInteraction &&
                dateTimePickerInteraction.Response.Response is not null)
            {
                meetings.Add(new Meeting
                {
                    SubjectId = response.ObservedStudentId ?? response.SubmitterId!.Value,
                    SubmitterId = response.SubmitterId!.Value,
                    Title = dateTimePickerInteraction.MeetingTitle,
                    Date = dateTimePickerInteraction.Response.Response.ToDateTime(),
                    DateFormat = dateTimePickerInteraction.DateFormat,
                    InteractionId = dateTimePickerInteraction.Id,
                    ResponseId = response.Id,
                    InstanceId = response.InstanceId,
                    PartId = response.PartId,
                    SectionId = response.SectionId,
                    TabId = response.TabId,
                    ItemId = response.ItemId
                });
            }

        // The create-or-update calls run concurrently. With no meetings, WhenAll completes at
        // once; if a call fails, the await rethrows after all the calls have finished.
        await Task.WhenAll(meetings.Select(meetingDataService.CreateOrUpdateForResponseInteractionAsync));
    }

    /// <summary>
    /// Stores one record per item with a non-empty Reference, whatever its type. Items with no
    /// response, or of an unmatched type, serialize itemResponse as the JSON text "null".
    /// </summary>
    public static async Task ProcessQuestionReferences(this FormResponseWithMetadata response,
        IFormResponseDataService responseDataService)
    {
        var questions = new List<BaseItemResponseModel>();

        foreach (var section in response.ResponseContent.Sections)
        foreach (var interaction in section.Items)
            if (!string.IsNullOrEmpty(interaction.Reference))
            {
                object? itemResponse = null;
                switch (interaction)
                {
                    case DateTimePickerInteraction {Response: not null} dt:
                        itemResponse = dt.Response;
                        break;
                    case NumericalInteraction {Response: not null} ni:
                        itemResponse = ni.Response;
                        break;

                    case MultipleChoiceInteractionItem {Response: not null} mc:
                        itemResponse = mc.Response;
                        break;

                    case LikertInteractionItem {Response: not null} likert:
                        itemResponse = likert.Response;
                        break;
                    case TextEntryInteractionItem {Response: not null} te:
                        itemResponse = te.Response;
                        break;
                    case FileUploadInteractionItem {Response: not null} fu:
                        itemResponse = fu.Response;
                        break;
                    case EmailAddressInteraction {Response: not null} ev:
                        itemResponse = ev.Response;
                        break;
                    case SignatureInteractionItem {Response: not null} sig:
                        itemResponse = sig.Response;
                        break;
                }

                // A fresh Guid Id is generated on every call, so running this twice creates new
                // records rather than reusing Ids.
                questions.Add(new BaseItemResponseModel()
                {
                    Id = Guid.NewGuid().ToString(),
                    ResponseId = response.Id,
                    Reference = interaction.Reference,
                    Response = System.Text.Json.JsonSerializer.Serialize(itemResponse),
                    DateCreated = response.DateCompleted,
                    ItemType = interaction.Type.ToString()
                });
            }

        // Every record is saved for the observed student, or else the submitter, and the saves run
        // concurrently.
        await Task.WhenAll(questions.Select(r =>
            responseDataService.CreateQuestionPersistenceAsync(response.ObservedStudentId ?? response.SubmitterId!.Value, r)));
    }

    /// <summary>
    /// Copies each item's HideResponses flag onto its response's Hidden property for date, numeric,
    /// multiple-choice, Likert, text, file and email items. Items without a response are left
    /// alone.
    /// </summary>
    public static void HideHiddenResponses(this FormResponseWithMetadata response)
    {
        foreach (var section in response.ResponseContent.Sections)
        foreach (var interaction in section.Items)
            switch (interaction)
            {
                case DateTimePickerInteraction {Response: not null} dt:
                    dt.Response.Hidden = interaction.HideResponses;
                    break;
                case NumericalInteraction {Response: not null} ni:
                    ni.Response.Hidden = interaction.HideResponses;
                    break;

                case MultipleChoiceInteractionItem {Response: not null} mc:
                    mc.Response.Hidden = interaction.HideResponses;
                    break;

                case LikertInteractionItem {Response: not null} likert:
                    likert.Response.Hidden = interaction.HideResponses;
                    break;
                case TextEntryInteractionItem {Response: not null} te:
                    te.Response.Hidden = interaction.HideResponses;
                    break;
                case FileUploadInteractionItem {Response: not null} fu:
                    fu.Response.Hidden = interaction.HideResponses;
                    break;
                case EmailAddressInteraction {Response: not null} ev:
                    ev.Response.Hidden = interaction.HideResponses;
                    break;
            }
    }


    /// <summary>
    /// Returns early when there are no mappings or none has AddAsEvidence set. Otherwise it creates
    /// one evidence record per flagged mapping concurrently, then handles the results one at a
    /// time: it may add a grade mark, and it writes the evidence Id back onto the mapping in
    /// ResponseContent.
    /// </summary>
    public static async Task ProcessFrameworkEvidence(this FormResponseWithMetadata response, IEvidenceRepository evidenceRepository,
        IMarkRepository evidenceMarkRepository, IRequestContext requestContext, Microsoft.Extensions.Configuration.IConfiguration configuration)
    {
        if (response.ResponseContent.FrameworkMappings == null) return;
        if (!response.ResponseContent.FrameworkMappings.Any(m => m.AddAsEvidence.GetValueOrDefault()))
            return;

        // The title is the name for the request's default localization key, or else the value of
        // the first name entry.
        string responseName = response.ResponseContent.Name.ContainsKey(requestContext.DefaultLocalizationKey) ? response.ResponseContent.Name[requestContext.DefaultLocalizationKey] :
        response.ResponseContent.Name?.Select(n => n.Value).FirstOrDefault()!;

        // Returns the mapping together with its new evidence Id so the loop can write the Id back
        // to the right mapping. Evidence is created under SubmitterId; a null submitter becomes
        // Guid.Empty text. The configured ApiGatewayUrl is joined directly to the path, so it
        // needs its own trailing slash.
        async Task<(FrameworkMappings Mapping, string EvidenceResult)> AddEvidenceAsync(FrameworkMappings m)
        {
            var evidenceId = await evidenceRepository.AddEvidenceAsync(response.SubmitterId.GetValueOrDefault().ToString(),
                new EvidenceCreateForOther
                {
                    Title = responseName,
                    Summary = responseName + " submitted on " +
                              response.DateCompleted.ToString("f", CultureInfo.CurrentCulture),
                    ThumbnailUri = "https://uiframework.example/latest/lib/products/myshowcase/images/assessment.jpg",
                    WhatForDetailId = m.BranchId,
                    SourceDetailUri = $"{configuration.GetSection("AppSettings")["ApiGatewayUrl"]}Epads/FormResponses/{response.Id}/completed",
                    SourceSystem = "forms",
                    SourceId = response.Id.ToString(),
                    SubType = "response",
                    WhoForId = (response.ObservedStudentId ?? response.SubmitterId!.Value).ToString()
                });

            return (m, evidenceId);
        }

        // WhenAll keeps results in input order. Marks are awaited one per iteration, so they are
        // added one after another.
        foreach ((FrameworkMappings? mapping, string? evidenceId) in
                 await Task.WhenAll(response.ResponseContent.FrameworkMappings.Where(m => m.AddAsEvidence.GetValueOrDefault()).Select(AddEvidenceAsync)))
        {
            // A mark is added only when both the grading scheme Id and the value are present; a
            // missing numeric value is sent as 0.
            if (!string.IsNullOrEmpty(response.EvidenceGradingSchemeId) &&
                !string.IsNullOrEmpty(response.EvidenceGradingSchemeValue))
            {
                await evidenceMarkRepository.AddMarkAsync(requestContext.UserId, new MarkCreateForOther
                {
                    GradingSchemeId = response.EvidenceGradingSchemeId,
                    WhoForId = (response.ObservedStudentId ?? response.SubmitterId!.Value).ToString(),
                    WhatForDetailId = evidenceId,
                    MarkForEvidence = true,
                    Value = response.EvidenceGradingSchemeValue,
                    NumericValue = response.EvidenceGradingSchemeNumericValue.GetValueOrDefault(),
                    WhatForDetailName = responseName
                }, (response.ObservedStudentId ?? response.SubmitterId!.Value).ToString());
            }

            mapping.EvidenceId = evidenceId;
        }

    }
}
