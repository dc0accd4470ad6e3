/*
 * Builds tree A with children B and C, and starts the control with A as the full list and B as the
 * selection. It checks that SelectedItems gives A holding only B, while the caller's A still has
 * both children.
 */
using System.Collections.Generic;
using CaltaFen.XBRL.Core.Ctrl;
using Xunit;

namespace CaltaFen.XBRL.Core.Tests
{
    public class LeftRightTreeSelectCtrlTests
    {
        [Fact]
        public void ReadingSelectedItemsKeepsTheUnselectedItemsOfTheGivenList()
        {
            var a = new SelecItemWrapper { Id = "A", Text = "A" };
            var b = new SelecItemWrapper { Id = "B", Text = "B" };
            a.Add(b);
            a.Add(new SelecItemWrapper { Id = "C", Text = "C" });

            using (var ctrl = new LeftRightTreeSelectCtrl())
            {
                ctrl.Init(new[] { a }, new[] { b });
                List<SelecItemWrapper> selected = ctrl.SelectedItems;

                Assert.Equal("A", selected[0].Id);
                Assert.Equal("B", Assert.Single(selected[0]).Id);
                Assert.Equal(2, a.Count);
            }
        }
    }
}
