/*
 * Shows Traffic and UnboundObject in a real PropertyGrid to check the labels, descriptions, custom
 * value painting and drop-down conversion that the data objects supply. Each test adds the grid to
 * a form, shows it and pumps Application.DoEvents so the grid builds its items, then walks the
 * item tree. The range messages recorded while the grid shows and paints go to the shared
 * DarwinDataObjectGlobal.ProjectErrors. The first test therefore clears that list and counts
 * additions through its own Change handler, which it removes afterwards.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using DarwinDataObject;
using DarwinDataObjects;
using Xunit;

namespace DarwinLibraries.Tests
{
    [Collection("Library")]
    public class PropertyGridTests
    {
        [Fact]
        public void GridShowsRangeLabelsAndRecordsTheRangeMessages()
        {
            Traffic traffic = LibraryFixture.ValidProject().traffic;
            traffic.laneWidth = 25;      // absolute 8..20
            traffic.trafficSpeed = 80;   // recommended 15..75
            // Cleared so that only messages from this grid are counted.
            DarwinDataObjectGlobal.ProjectErrors.Messages.Clear();
            int added = 0;
            // Counts Change calls with action 2; two are expected, one for each out-of-range
            // property.
            DarwinProjectErrors.ChangingHandler count = (message, action) => { if (action == 2) added++; };
            DarwinDataObjectGlobal.ProjectErrors.Change += count;

            using (Form form = new Form())
            using (PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = traffic })
            using (Bitmap bitmap = new Bitmap(200, 20))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                form.Controls.Add(grid);
                form.Show();
                // Lets the grid build its entries before they are read.
                Application.DoEvents();

                List<GridItem> items = Properties(grid);
                GridItem laneWidth = items.Single(i => i.PropertyDescriptor.Name == "laneWidth");
                // The label is the display name, not the property name.
                Assert.Equal("Lane width", laneWidth.Label);
                // The description joins the name with its unit and the bounds 10 and 14, not the
                // absolute 8 and 20 that the value breaks.
                Assert.Equal("Lane width (ft)\r\nMinimum:10\r\nMaximum:14", laneWidth.PropertyDescriptor.Description);

                // The host's part: Mono's grid paints with a null context, so pass the grid item.
                foreach (GridItem item in items)
                {
                    // Only properties whose editor is a DarwinTypeEditor are painted; all others
                    // are skipped.
                    DarwinTypeEditor editor = item.PropertyDescriptor.GetEditor(typeof(UITypeEditor)) as DarwinTypeEditor;
                    if (editor == null) continue;
                    // Each GridItem here also implements ITypeDescriptorContext, so it can serve
                    // as the context.
                    ITypeDescriptorContext context = (ITypeDescriptorContext)item;
                    Assert.True(editor.GetPaintValueSupported(context));
                    editor.PaintValue(new PaintValueEventArgs(context, item.Value, graphics, new Rectangle(0, 0, 20, 20)));
                }
                // A value not set yet paints too.
                GridItem aadt = items.Single(i => i.PropertyDescriptor.Name == "aadt");
                ((DarwinTypeEditor)aadt.PropertyDescriptor.GetEditor(typeof(UITypeEditor))).PaintValue(new PaintValueEventArgs((ITypeDescriptorContext)aadt, null, graphics, new Rectangle(0, 0, 20, 20)));
            }
            // Detached before the asserts so the handler does not outlive the test.
            DarwinDataObjectGlobal.ProjectErrors.Change -= count;

            List<PropertyGridMessage> messages = DarwinDataObjectGlobal.ProjectErrors.Messages;
            // The in-range properties add nothing, so there are exactly two messages and two
            // additions.
            Assert.Equal(2, messages.Count);
            Assert.Equal(2, added);
            // Messages are keyed by label, not by property name. Breaking an absolute bound gives
            // an error, while breaking a recommended bound gives only a warning.
            PropertyGridMessage error = messages.Single(m => m.GridProperty == "Lane width");
            Assert.True(error.IsError);
            Assert.Equal("Above absolute maximum(20)", error.Message);
            PropertyGridMessage warning = messages.Single(m => m.GridProperty == "Operational speed");
            Assert.False(warning.IsError);
            Assert.Equal("Above recommended maximum(75)", warning.Message);
        }

        [Fact]
        public void ModulusLevelChoiceIsStoredAsItsNumber()
        {
            UnboundObject unbound = new UnboundObject();
            using (Form form = new Form())
            using (PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = unbound })
            {
                form.Controls.Add(grid);
                form.Show();
                Application.DoEvents();
                GridItem level = Properties(grid).Single(i => i.PropertyDescriptor.Name == "modulusLevelControl");

                // What Mono's grid calls when a choice is picked from the drop-down.
                object[] arguments = { "Level 2", null };
                // SetValue(object, out string) is looked up by reflection on the grid item's own
                // type. The out slot receives an error text, which is shown as the failure message
                // if storing fails.
                bool stored = (bool)level.GetType().GetMethod("SetValue", new[] { typeof(object), typeof(string).MakeByRefType() }).Invoke(level, arguments);

                Assert.True(stored, (string)arguments[1]);
                // The converter turned the text Level 2 into the number 2 stored on the object,
                // and it turns 2 back into the same text.
                Assert.Equal(2, unbound.modulusLevelControl);
                Assert.Equal("Level 2", level.PropertyDescriptor.Converter.ConvertToString(unbound.modulusLevelControl));
            }
        }

        /// <summary>
        /// Collects every property entry in the grid, whatever item is selected.
        /// </summary>
        private static List<GridItem> Properties(PropertyGrid grid)
        {
            // Climbs from the selected item to the root so that the walk covers the whole tree.
            GridItem root = grid.SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            List<GridItem> items = new List<GridItem>();
            Collect(root, items);
            return items;
        }

        private static void Collect(GridItem item, List<GridItem> items)
        {
            // Walks depth first, passing through category and root entries but keeping only
            // property entries.
            if (item.GridItemType == GridItemType.Property) items.Add(item);
            foreach (GridItem child in item.GridItems) Collect(child, items);
        }
    }
}
