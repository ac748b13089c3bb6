/*
 * Copies an epad's header fields and flattens its part, section, tab and item hierarchy into four
 * DataTables, one row per node. Each row records its parent's id and a 1-based ordinal within that
 * parent, so the tree can be rebuilt from the tables alone. The constructor does all the work,
 * walking parts, then each part's sections, then each section's tabs and items.
 */
using Synemex.Events.Core.Models;
using System.Data;

namespace Synemex.Etl.Data.Models;

public class FlattenedEpad : Epad
{
    /// <summary>
    /// The tables are filled only by the constructor; the getters return these same instances, so
    /// callers see and can change the live rows.
    /// </summary>
    private readonly DataTable _itemsDataTable = new();
    private readonly DataTable _tabsDataTable = new();
    private readonly DataTable _sectionsDataTable = new();
    private readonly DataTable _partsDataTable = new();
    public DataTable ItemsDataTable
    {
        get => _itemsDataTable;
    }

    public DataTable TabsDataTable
    {
        get => _tabsDataTable;
    }

    public DataTable SectionsDataTable
    {
        get => _sectionsDataTable;
    }

    public DataTable PartsDataTable
    {
        get => _partsDataTable;
    }

    /// <summary>
    /// Columns must exist before any row is added, because Rows.Add matches values to columns by
    /// position; reordering these Add calls would put values in the wrong columns. No column type
    /// is given, so each column is a string column and numbers and booleans are stored as their
    /// text.
    /// </summary>
    public FlattenedEpad(Epad epad)
    {
        _partsDataTable.Columns.Add("Id");
        _partsDataTable.Columns.Add("Name");
        _partsDataTable.Columns.Add("TargetHours");
        _partsDataTable.Columns.Add("Description");
        _partsDataTable.Columns.Add("Ordinal");
        _sectionsDataTable.Columns.Add("Id");
        _sectionsDataTable.Columns.Add("Name");
        _sectionsDataTable.Columns.Add("Ordinal");
        _sectionsDataTable.Columns.Add("EpadPartId");
        _tabsDataTable.Columns.Add("Id");
        _tabsDataTable.Columns.Add("Name");
        _tabsDataTable.Columns.Add("Ordinal");
        _tabsDataTable.Columns.Add("EpadSectionId");
        _itemsDataTable.Columns.Add("Id");
        _itemsDataTable.Columns.Add("Name");
        _itemsDataTable.Columns.Add("FormTemplateId");
        _itemsDataTable.Columns.Add("ItemType");
        _itemsDataTable.Columns.Add("SectionId");
        _itemsDataTable.Columns.Add("TabId");
        _itemsDataTable.Columns.Add("IsInTab");
        _itemsDataTable.Columns.Add("Ordinal");
        Status = epad.Status;
        Name = epad.Name;
        CohortId = epad.CohortId;
        CreatedOn = epad.CreatedOn;
        EndDate = epad.EndDate;
        StartDate = epad.StartDate;
        Id = epad.Id;
        TemplateId = epad.TemplateId;
        // Parts are numbered from 1 in list order, so the third part gets Ordinal 3; its row is
        // added before its sections are flattened.
        for (int i = 0; i < epad.Parts.Count; i++)
        {
            EpadPart part = epad.Parts[i];
            _partsDataTable.Rows.Add(part.Id, part.RealName ?? string.Empty, part.TargetHours, part.Description.Value, i + 1);
            FlattenPart(part);
        }
    }

    private void FlattenPart(EpadPart part)
    {
        for (int i = 0; i < part.Sections.Count; i++)
        {
            EpadSection section = part.Sections[i];
            _sectionsDataTable.Rows.Add(section.Id, section.RealName ?? string.Empty, i + 1, part.Id);
            FlattenSection(section);
        }
    }

    private void FlattenSection(EpadSection section)
    {
        for (int i = 0; i < section.Tabs.Count; i++)
        {
            EpadTab tab = section.Tabs[i];
            _tabsDataTable.Rows.Add(tab.Id, tab.RealName ?? string.Empty, i + 1, section.Id);
            for (int j = 0; j < tab.Items.Count; j++)
            {
                EpadItem item = tab.Items[j];
                // Items inside a tab carry both section and tab ids, IsInTab true and an ordinal
                // counted within that tab, so the second item of any tab gets 2.
                _itemsDataTable.Rows.Add(item.Id, item.RealName ?? string.Empty, item.FormTemplateId ?? string.Empty, item.Type, section.Id, tab.Id, true, j + 1);
            }
        }

        // Items placed directly on the section get a null TabId and IsInTab false, and their
        // ordinals restart at 1, so one section can hold a tab item and a direct item that both
        // have Ordinal 1 and differ by IsInTab.
        for (int i = 0; i < section.Items.Count; i++)
        {
            EpadItem item = section.Items[i];
            _itemsDataTable.Rows.Add(item.Id, item.RealName ?? string.Empty, item.FormTemplateId ?? string.Empty, item.Type, section.Id, null, false, i + 1);
        }
    }
}
