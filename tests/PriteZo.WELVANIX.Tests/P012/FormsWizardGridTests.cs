/*
 * Builds a three-level tree of ChildItems and checks that the TreeGridModel's flat list follows
 * expansion and additions as they happen. A row appears only while every ancestor above it is
 * expanded, children appear in the order they were added, and collapsing a row hides all rows
 * beneath it. Enumerating the model itself yields only the root.
 */
using System.Linq;
using PriteZo.WELVANIX.ICM.Forms.WizardModel;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P012
{
    /// <summary>The wizard's library grid: the rows it shows as library items are expanded, collapsed and added.</summary>
    public class FormsWizardGridTests
    {
        /// <summary>
        /// Every test row has empty second and third strings and false as its last flag; only the
        /// name and whether it has children vary.
        /// </summary>
        private static ChildItem Item(string PsName, bool PbHasChildren = false) => new ChildItem(PsName, "", "", PbHasChildren, false);

        [Fact]
        public void FlatModelShowsTheChildrenOfExpandedRowsOnly()
        {
            ChildItem root = Item("Objectives", true), primary = Item("Primary", true), efficacy = Item("Efficacy"), secondary = Item("Secondary");
            primary.MobjTreeGridElementCollection.Add(efficacy);
            root.MobjTreeGridElementCollection.Add(primary);
            root.MobjTreeGridElementCollection.Add(secondary);
            var model = new TreeGridModel { root };
            Assert.Equal(new TreeGridElement[] { root }, model.MobjTreeGridFlatModel);

            root.IsExpanded = true;
            primary.IsExpanded = true;
            Assert.Equal(new TreeGridElement[] { root, primary, efficacy, secondary }, model.MobjTreeGridFlatModel);

            ChildItem safety = Item("Safety");
            primary.MobjTreeGridElementCollection.Add(safety);
            // Safety appears after Efficacy without the model being rebuilt, so adding to a child
            // collection updates the flat list.
            Assert.Equal(new TreeGridElement[] { root, primary, efficacy, safety, secondary }, model.MobjTreeGridFlatModel);

            primary.IsExpanded = false;
            // Efficacy and Safety disappear though their own state is unchanged, because their
            // parent is collapsed.
            Assert.Equal(new TreeGridElement[] { root, primary, secondary }, model.MobjTreeGridFlatModel);
            root.IsExpanded = false;
            Assert.Equal(new TreeGridElement[] { root }, model.MobjTreeGridFlatModel);
            Assert.Equal(new[] { root }, model.Cast<ChildItem>());
        }
    }
}
