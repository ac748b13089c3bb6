/*
 * Builds small competency trees in memory with Node and checks three FrameworkManagerDao helpers.
 * ChildCompetency and ChildGroup must keep a match found under a node even when later siblings
 * have none. GetChild in read-only mode must offer no add or delete and must shorten long names.
 * The dao is built with null arguments, so these helpers are expected to run with no data access.
 */
using System;
using System.Collections.Generic;
using SYNEMEX.Database.DAO.Components.FrameworkManager.Models;
using SYNEMEX.JALNEBEX.FrameworkManager.Dao;
using Xunit;

namespace Backend.Net48.Tests.FrameworkManager
{
    /// <summary>
    /// The competency tree rules the framework editor's HTML tree rests on (no database: groups
    /// carry the root's Guid.Empty category, which has no catalogue colour).
    /// </summary>
    public class CompetencyTreeTests
    {
        /// <summary>
        /// Group nodes get Category Guid.Empty and competencies null. A node with no parent gets a
        /// null ParentId. Description repeats the name.
        /// </summary>
        private static Competency Node(Competency parent, bool group, string name)
        {
            return new Competency { Id = Guid.NewGuid(), ParentId = parent == null ? (Guid?)null : parent.Id, Category = group ? Guid.Empty : (Guid?)null, Name = name, Description = name };
        }

        [Fact]
        public void ChildrenFoundAnywhereUnderANodeAreNotLostToLaterSiblings()
        {
            var dao = new FrameworkManagerDao(null, null);
            var root = Node(null, true, "root");
            var competency = Node(root, false, "competency");
            var group = Node(root, true, "group");
            var emptyGroup = Node(group, true, "empty group");
            // Root's competency comes first in the list, then a group holding only an empty group.
            // The later sibling must not undo the earlier match.
            Assert.True(dao.ChildCompetency(root, new List<Competency> { root, competency, group, emptyGroup }));

            var other = Node(null, true, "other");
            var subGroup = Node(other, true, "sub group");
            var parent = Node(other, false, "parent competency");
            var groupUnderCompetency = Node(parent, true, "group under competency");
            // The direct sub group is matched first. The later competency, with a group under it,
            // must not clear that result.
            Assert.True(dao.ChildGroup(other, new List<Competency> { other, subGroup, parent, groupUnderCompetency }));
        }

        [Fact]
        public void ReadOnlyTreeOffersNoAddOrDelete()
        {
            var dao = new FrameworkManagerDao(null, null);
            var root = Node(null, true, "root");
            var competency = Node(root, false, "A competency name that is longer than forty characters");

            // The last argument true asks for the read-only tree.
            string html = dao.GetChild(root, new List<Competency> { root, competency }, "", true);

            Assert.Contains("allowComp:'false', allowGroup:'false', allowDelete:'false'", html);
            // The 54-character name is cut to its first 40 characters, "A competency name that is
            // longer than fo", followed by "...".
            Assert.Contains(">A competency name that is longer than fo...", html);
            Assert.DoesNotContain("allowDelete:'true'", html);
        }
    }
}
