/*
 * Tests that event models become warehouse DataTables. A FrameworkPublishedEvent goes through
 * Framework.FromEvent into FlattenedFramework's branch table, and ePAD JSON is deserialised with
 * System.Text.Json into the Epad model and then into FlattenedEpad's parts, sections, tabs and
 * items tables. Cell values are compared as strings such as "2", "True" and "37.5", so numbers and
 * flags reach the tables as text.
 */
using System.Data;
using System.Text.Json;
using Synemex.Etl.Data.Models;
using Synemex.Events.Core;
using Xunit;

namespace Backend.Tests.Etl;

public class FlatteningTests
{
    [Fact]
    public void PublishedFrameworkFlattensToOneRowPerBranchUnderARootRow()
    {
        // The tree has three levels: branch a holds a1 and a2, and branch b has no children.
        var published = new FrameworkPublishedEvent
        {
            Id = "fw",
            CreatedBy = "author",
            Name = "Nursing",
            Branches =
            {
                new PublishedFrameworkBranch
                {
                    Id = "a", Name = "Care",
                    Branches = { new PublishedFrameworkBranch { Id = "a1", Name = "Hygiene" }, new PublishedFrameworkBranch { Id = "a2", Name = "Feeding" } }
                },
                new PublishedFrameworkBranch { Id = "b", Name = "Safety" }
            }
        };

        var framework = Framework.FromEvent(published);
        // ToDictionary throws on a repeated Id, so building the dictionary also shows that each
        // branch gives exactly one row.
        var rows = new FlattenedFramework(framework).BranchesDataTable.Rows.Cast<DataRow>().ToDictionary(r => (string)r["Id"]);

        // An extra row with Id "fw_root", the framework Id plus "_root", comes first, and each
        // branch follows its parent.
        Assert.Equal(new[] { "fw_root", "a", "a1", "a2", "b" }, rows.Keys);
        Assert.Equal("fw_root", rows["a"]["ParentBranchId"]);
        Assert.Equal("a", rows["a2"]["ParentBranchId"]);
        // The path joins branch names from the top branch down and leaves out the framework's own
        // name.
        Assert.Equal("/Care/Feeding", rows["a2"]["FullPath"]);
        // Branch a has two direct children, a1 and a2, and the count is stored as the text "2".
        Assert.Equal("2", rows["a"]["NumberChildCompetencies"]);
        Assert.Equal("True", rows["a"]["HasChildren"]);
        // The framework's CreatedBy reaches a nested branch whose event carried none.
        Assert.Equal("author", framework.Branches.First().Branches.First().CreatedBy);
    }

    /// <summary>
    /// An ePAD instance as the forms service serialises it, read into the event model and
    /// flattened into its four tables.
    /// </summary>
    [Fact]
    public void EpadInstanceFlattensPartsSectionsTabsAndItems()
    {
        // Tab tab1 has a null Name, and item i2 sits directly on the section with no tab and no
        // FormTemplateId.
        const string json = @"{
          ""Id"": ""epad-1"", ""Name"": { ""en"": ""Year 1"" }, ""Status"": ""live"", ""CohortId"": ""c1"", ""TemplateId"": ""t1"",
          ""Parts"": [ {
            ""Id"": ""p1"", ""Name"": { ""en"": ""Part one"" }, ""Description"": { ""en"": ""First part"" }, ""TargetHours"": 37.5,
            ""Sections"": [ {
              ""Id"": ""s1"", ""Name"": { ""en"": ""Section one"" },
              ""Tabs"": [ { ""Id"": ""tab1"", ""Name"": null, ""Items"": [ { ""Id"": ""i1"", ""Name"": { ""en"": ""Form"" }, ""FormTemplateId"": ""f1"", ""Type"": ""form"" } ] } ],
              ""Items"": [ { ""Id"": ""i2"", ""Name"": { ""en"": ""Notes"" }, ""Type"": ""text"" } ]
            } ]
          } ]
        }";

        var epad = JsonSerializer.Deserialize<Synemex.Events.Core.Models.Epad>(json);
        var flattened = new FlattenedEpad(epad);

        // The name is taken from the "en" entry of the Name dictionary.
        Assert.Equal("Year 1", flattened.RealName);
        Assert.Equal(new object[] { "p1", "Part one", "37.5", "First part", "1" }, flattened.PartsDataTable.Rows[0].ItemArray);
        Assert.Equal(new object[] { "s1", "Section one", "1", "p1" }, flattened.SectionsDataTable.Rows[0].ItemArray);
        // A null tab name becomes an empty string, not DBNull.
        Assert.Equal(new object[] { "tab1", "", "1", "s1" }, flattened.TabsDataTable.Rows[0].ItemArray);
        Assert.Equal(new object[] { "i1", "Form", "f1", "form", "s1", "tab1", "True", "1" }, flattened.ItemsDataTable.Rows[0].ItemArray);
        // For i2, the missing FormTemplateId becomes an empty string while the missing tab becomes
        // DBNull, so the two cases are stored differently.
        Assert.Equal(new object[] { "i2", "Notes", "", "text", "s1", DBNull.Value, "False", "1" }, flattened.ItemsDataTable.Rows[1].ItemArray);
    }
}
