/*
 * Gives MyProgress repositories a shared config, logger and connection string provider. It also
 * has helpers that turn value lists into one-column DataTables and format dates as UTC strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Extensions.Logging;
using Synemex.Forms.Epad.Contracts;

namespace Synemex.Forms.Epad.MyProgress;

public abstract class MyProgressRepositoryBase
{
    protected readonly MyProgressConfig Config;
    protected readonly ILogger Logger;
    protected readonly IMyProgressConnectionStringProvider MyProgressConnectionStringProvider;

    public MyProgressRepositoryBase(MyProgressConfig config, ILogger logger, IMyProgressConnectionStringProvider myProgressConnectionStringProvider)
    {
        Config = config;
        Logger = logger;
        MyProgressConnectionStringProvider = myProgressConnectionStringProvider;
    }

    /// <summary>
    /// Builds a table with one column named String and one row per value, so an empty sequence
    /// gives the column with no rows.
    /// </summary>
    protected static DataTable ToDatatable(IEnumerable<string> values)
    {
        var table = new DataTable();
        table.Columns.Add("String");
        foreach (var value in values)
        {
            var row = table.NewRow();
            row["String"] = value;
            table.Rows.Add(row);
        }

        return table;
    }

    /// <summary>
    /// Has the same shape as the string overload, with the column named IntId.
    /// </summary>
    protected static DataTable ToDatatable(IEnumerable<int> values)
    {
        var table = new DataTable();
        table.Columns.Add("IntId");
        foreach (var value in values)
        {
            var row = table.NewRow();
            row["IntId"] = value;
            table.Rows.Add(row);
        }

        return table;
    }

    /// <summary>
    /// endDate must have a value, since .Value throws InvalidOperationException on null.
    /// ToUniversalTime treats an Unspecified kind as local time, and a UTC time of 13:05:09.5
    /// formats with the time part T13:05:09.500Z.
    /// </summary>
    protected static string ToUniversal(DateTime? endDate)
    {
        var universalTime = endDate.Value;
        universalTime = universalTime.ToUniversalTime();
        string date = universalTime.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'");
        return date;
    }
}
