/*
 * Parsing a list item whose value is "#north" gives an empty Value and keeps "north" as its
 * GroupValue.
 */
using System.Web.UI.WebControls;
using SYNEMEX.Web.UI.WebControls;
using Xunit;

namespace Backend.Net48.Tests.Web
{
    public class OptListItemTests
    {
        [Fact]
        public void A_value_with_an_empty_part_keeps_its_group()
        {
            var item = OptListItem.Parse(new ListItem("North", "#north"));

            Assert.Equal("", item.Value);
            Assert.Equal("north", item.GroupValue);
        }
    }
}
