/*
 * Rebuilds the reference rows for a published form template's items and their choices, in the
 * database of the system that published it. HandleFormPublishedEvent resolves a connection string
 * from the event's SystemUrl, deserialises the template and flattens every section's items. For
 * each item it writes one ItemChoiceReference row per option, Likert row and Likert column, then
 * one ItemReference row for the item itself. Each write deletes the existing row for that id and
 * inserts a new one only when the reference is non-empty, so publishing a form again replaces its
 * earlier references.
 */
using Dapper;
using Microsoft.Extensions.Logging;
using Synemex.Etl.Data;
using Synemex.Events.Core;
using Synemex.Forms.Domain.Models;
using Synemex.Forms.Epad.Contracts;
using Synemex.Forms.Epad.Models;
using Synemex.Forms.Epad.MyProgress.Models;
using Synemex.Security.B2C.Contracts;
using Synemex.UserGetService.Client;
using Synemex.UserGetService.Client.Models;
using SYNEMEX.Cache;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using System.Transactions;
using System.Web;

namespace Synemex.Forms.Epad.MyProgress;

public class MyProgressReferenceRepository : IMyProgressReferenceRepository
{
    private readonly IApplicationSettingsProvider _applicationSettingsProvider;
    private readonly ILogger _logger;

    public MyProgressReferenceRepository(IApplicationSettingsProvider applicationSettingsProvider, ILogger<MyProgressReferenceRepository> logger)
    {
        _applicationSettingsProvider = applicationSettingsProvider;
        _logger = logger;
    }

    /// <summary>
    /// Returns false without touching the database when the event, its SystemUrl or the resolved
    /// connection string is missing, and returns true once every item is written. Exceptions thrown
    /// while writing are logged and rethrown instead of being turned into false.
    /// </summary>
    public async Task<bool> HandleFormPublishedEvent(FormTemplatePublishedEvent theEvent)
    {
        string referer = null;
        if (theEvent == null)
        {
            _logger.LogWarning("Null event, could not handle references");
            return false;
        }
        if(string.IsNullOrEmpty(theEvent.SystemUrl))
        {
            _logger.LogWarning($"Publish event for form {theEvent.Id} didn't include url, could not handle references");
            return false;
        }
        referer = theEvent.SystemUrl;
        // The short code argument is null, so the connection string is looked up from the URL
        // alone.
        var connectionString = await _applicationSettingsProvider.GetConnectionStringFromReplyUrlOrShortCodeAsync(referer, null);

        if (string.IsNullOrEmpty(connectionString))
        {
            _logger.LogWarning($"Couldn't handle references for form {theEvent.Id}, connection string for {referer} was not found.");
            return false;
           
        }
        List<FullItemModel> items = new List<FullItemModel>();
        try
        {
            // A null Sections list or a section with null Items throws ArgumentNullException here,
            // which goes to the catch below and is rethrown.
            var sections = JsonConvert.DeserializeObject<FormTemplateWithFullItems>(theEvent.GetFormTemplateJsonHandlingCompression()).Sections.ToList();
            foreach(var section in sections)
            {
                items.AddRange(section.Items);
                
            }
          
            // Every write shares one connection, and Dapper opens it for each call while it is
            // closed. Writes run one at a time with no transaction, so a failure part way through
            // leaves the earlier rows already replaced.
            using (var connection = new Microsoft.Data.SqlClient.SqlConnection(connectionString))
            {
                foreach (var item in items)
                {
                    // Choice rows take the parent item's type name, and null Options, Rows or
                    // Columns count as empty. For example, an item with two options and three
                    // Likert rows gets five ItemChoiceReference writes before its own
                    // ItemReference write.
                    var itemType = item.Type.ToString();
                    foreach(var option in item.Options ?? Enumerable.Empty<InteractionOptionItem>())
                    {
                        await HandleReference(option.Id, option.Reference, itemType, connection);
                        
                    }
                    foreach(var row in item.Rows ?? Enumerable.Empty<LikertRow>())
                    {
                        await HandleReference(row.Id, row.Reference, itemType, connection);
                    }
                    foreach (var column in item.Columns ?? Enumerable.Empty<LikertColumn>())
                    {
                        await HandleReference(column.Id, column.Reference, itemType, connection);
                    }
                    await CreateItemReference(item.Reference, item.Id, item.Type.ToString(), connection);
                  }

                _logger.LogTrace($"References created for {theEvent.Id}");
                return true;
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"error creating references created for {theEvent.Id}");
            throw;
        }

    }

    /// <summary>
    /// Forwards to CreateItemChoiceReference, so options, rows and columns all go to the same
    /// table.
    /// </summary>
    private async Task HandleReference(Guid id, string reference, string type, Microsoft.Data.SqlClient.SqlConnection connection)
    {
        await CreateItemChoiceReference(reference, id, type, connection);
    }
    private async Task CreateItemReference(string reference, Guid id, string itemType, Microsoft.Data.SqlClient.SqlConnection connection)
    {
        // Deleting first keeps at most one row per id. A null or empty @reference fails the <> ''
        // test, so in that case the row is only removed.
        await connection.ExecuteAsync(@"
DELETE FROM [dbo].[ItemReference]
WHERE id = @id
IF @reference <> '' 
BEGIN
INSERT INTO [dbo].[ItemReference]
           ([Id],[Reference],[ItemType])
VALUES
    (@id,@reference,@itemType)
END
", new {id, reference, itemType });
    }
    private async Task CreateItemChoiceReference(string reference, Guid id, string itemType, Microsoft.Data.SqlClient.SqlConnection connection)
    {
        // Runs the same delete-then-insert as CreateItemReference, against the choice table keyed
        // by the option, row or column id.
        await connection.ExecuteAsync(@"
DELETE FROM [dbo].[ItemChoiceReference]
WHERE id = @id
IF @reference <> ''
BEGIN 
INSERT INTO [dbo].[ItemChoiceReference]
           ([Id],[Reference],[ItemType])
VALUES
    (@id,@reference,@itemType)
END
", new { id, reference, itemType });
    }
}
