/*
 * Reads an indented outline, creates each organisation through the domain under its parent, then
 * reports every tree with active-user counts. Run registers the DAO services with IoC and the
 * AutoMapper mappings ahead of the domain calls that use them. While the lines are read, a parents
 * list holds the latest organisation at each depth, and a tops list keeps the roots for reporting.
 * Any exception is reported by its innermost message, with exit code 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using SYNEMEX.JALNEBEX.Organisations.DAO.SYNEMEXDatabase;
using SYNEMEX.JALNEBEX.Organisations.Domain;
using SYNEMEX.JALNEBEX.Organisations.Domain.DataContracts;
using SYNEMEX.JALNEBEX.Users.Domain.DataContracts;
using SYNEMEX.Library.DAO.MsSQL;
using SYNEMEX.Library.Domain;
using SYNEMEX.Library.Domain.DataContracts;

namespace SYNEMEX.Examples
{
    /// <summary>
    /// Stores the organisation trees of a file (one name a line, two spaces of indent a level)
    /// through the organisation domain with the DAOs on SYNEMEXContext, then prints each tree as
    /// the domain indents it with its active-user counts: Organisations TREE.txt. Needs SQL Server
    /// at the connection strings SYNEMEXContext and defaultDatabase of this program's configuration.
    /// </summary>
    public static class OrganisationsExample
    {
        public static int Run(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Organisations TREE.txt");
                return 2;
            }

            IoC.AddService<IRelationshipLinkDao, RelationshipLinkDao>("relationshipLinks");
            IoC.AddService<IMetaDataItemDao, MetaDataItemDao>("metaDataItems");
            IoC.AddService<IUserDao, UserDao>("users");
            IoC.AddService<IUserGroupDao, UserGroupDao>("userGroups");
            IoC.AddService<IOrganisationDao, OrganisationDaoUsingSYNEMEXDatabase>("organisations");
            IoC.AddService<IAgreementDao, AgreementDaoUsingSYNEMEXDatabase>("agreements");
            AutoMapperConfig.RegisterMappings();

            try
            {
                var tops = new List<Organisation>();
                var parents = new List<Organisation>();
                foreach (var line in File.ReadAllLines(args[0]).Where(l => l.Trim().Length > 0))
                {
                    // Leading spaces are divided by two with integer division, so 3 spaces give
                    // level 1 and 4 give level 2; tabs are not counted.
                    var level = (line.Length - line.TrimStart(' ').Length) / 2;
                    // parents[level - 1] is the latest organisation one level up, so a line may be
                    // at most one level deeper than the line before. Deeper indentation raises an
                    // out-of-range exception, which the catch below reports.
                    var organisation = Organisation.Create(line.Trim(), string.Empty, level == 0 ? null : parents[level - 1]);
                    // Cuts the list back to this depth before appending, so parents[i] stays the
                    // latest organisation at depth i. For example, after A, "  B", "    C", "  D"
                    // the list is [A, D].
                    parents.RemoveRange(level, parents.Count - level);
                    parents.Add(organisation);
                    if (level == 0)
                    {
                        tops.Add(organisation);
                    }
                }

                foreach (var top in tops)
                {
                    // Maps each organisation id in the returned table to its activeUsers value; a
                    // repeated id makes ToDictionary throw.
                    var users = Organisation.GetOrganisationListWithUserNumbers(top.Id.Value).Rows.Cast<DataRow>()
                        .ToDictionary(r => (Guid)r["id"], r => (int)r["activeUsers"]);
                    foreach (var organisation in Organisation.RecursivelyIndentChildrenByHierarchy(top, "-"))
                    {
                        int count;
                        // An organisation absent from the table prints 0, because TryGetValue
                        // leaves count at zero.
                        users.TryGetValue(organisation.Id.Value, out count);
                        Console.WriteLine("{0} ({1} active users)", organisation.Name, count);
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                // GetBaseException gives the innermost exception, which is usually the database or
                // DAO error.
                Console.Error.WriteLine("The organisations could not be stored: " + ex.GetBaseException().Message);
                return 1;
            }
        }
    }
}
