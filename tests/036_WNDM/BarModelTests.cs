/*
 * Tests bar models that keep tool element models by key. A default bar model registers tools and
 * passes setter calls on to each tool's element model, and an aggregate model finds tools across
 * the bar models added to it. Dynamic containers keep an ordered list of tool ids that can be
 * moved, removed and re-added. Each test builds fresh models, subscribes to their change events,
 * drives them through public calls, and checks both how many events were raised and the resulting
 * order.
 */
using System.Collections.Generic;
using System.Drawing;
using WNDM;
using Xunit;

namespace Tests.WNDM
{
    public class BarModelTests
    {
        [Fact]
        public void ToolChanges_ReachTheElementModel_OncePerRealChange()
        {
            WNDM_DefaultBarModel bar = new WNDM_DefaultBarModel("test");
            List<BarModelDelta> deltas = new List<BarModelDelta>();
            bar.BarModelChanged += deltas.Add;
            bar.RegisterCheckButton("t.check");
            WNDM_ButtonModel model = (WNDM_ButtonModel)bar["t.check"];
            Assert.Equal("t.check", deltas[0].AddedModels[0].Key);

            int changes = 0;
            // The counter is subscribed after registration, so the delta from registering is not
            // counted.
            model.ModelChanged += m => changes++;
            Bitmap img = new Bitmap(2, 2);
            bar.SetText("t.check", "Go");
            bar.SetChecked("t.check", true);
            bar.SetEnabled("t.check", false);
            // A second SetEnabled with the same value must raise no ModelChanged.
            bar.SetEnabled("t.check", false);
            bar.SetImage("t.check", img);
            bar.SetText("t.unknown", "x");

            Assert.Equal(4, changes);
            Assert.Equal("Go", model.Text);
            Assert.True(bar.GetChecked("t.check"));
            Assert.False(bar.GetEnabled("t.check"));
            Assert.Same(img, model.ButtonImage);
            Assert.Null(bar["t.unknown"]);
        }

        [Fact]
        public void AggregateModel_FindsToolsOfItsModels_AndPassesChangesOn()
        {
            WNDM_AggregateBarModel agg = new WNDM_AggregateBarModel("agg");
            WNDM_DefaultBarModel a = new WNDM_DefaultBarModel("a");
            a.RegisterPushButton("t.a");
            int added = 0;
            // Sums AddedModels over every delta the aggregate raises.
            agg.BarModelChanged += d => added += d.AddedModels.Count;
            agg.AddBarModel(a);
            // The expected total of 2 is t.a, reported when bar a is added, plus t.b, registered
            // on b after b joined and passed on by the aggregate.
            agg.AddBarModel(new WNDM_DefaultBarModel("b"));
            ((WNDM_DefaultBarModel)agg.GetBarModelByName("b")).RegisterLabelElement("t.b");

            Assert.Equal(2, added);
            Assert.IsType<WNDM_LabelModel>(agg["t.b"]);
            // The aggregate must return the member bar's own model instance.
            Assert.Same(a["t.a"], agg["t.a"]);
        }

        [Fact]
        public void DynamicTools_AddedRemovedMoved()
        {
            WNDM_DefaultBarModel bar = new WNDM_DefaultBarModel("dyn");
            WNDM_DynamicContainerModel c = new WNDM_DynamicContainerModel(bar);
            foreach (string id in new[] { "a", "b", "c" })
                c.AddButton(id, id.ToUpper(), System.IntPtr.Zero, false, true, false, false, false, false);
            // Adding an id that already exists keeps the first text, "A", not "again".
            c.AddButton("a", "again", System.IntPtr.Zero, false, true, false, false, false, false);
            Assert.Equal("A", bar["a"].Text);

            // "after" puts the source just after the destination, so a,b,c becomes b,c,a.
            c.MoveSource2Destination("a", "c", "after");
            Assert.Equal(new[] { "b", "c", "a" }, c.ExistingElements);
            c.MoveElementLeft("a");
            Assert.Equal(new[] { "b", "a", "c" }, c.ExistingElements);
            // Removal is only recorded in ElementsToRemove; re-adding b clears it and places b at
            // the end.
            c.RemoveDynamicElement("b");
            Assert.Equal(new[] { "b" }, c.ElementsToRemove);
            c.AddDynamicElement("b");
            Assert.Empty(c.ElementsToRemove);
            Assert.Equal(new[] { "a", "c", "b" }, c.ExistingElements);
        }

        [Fact]
        public void OrderedTools_SortByKey_AndRenumberOnMove()
        {
            WNDM_OrderedDynamicContainerModel c = new WNDM_OrderedDynamicContainerModel(new WNDM_DefaultBarModel("o"));
            c.AddOrderDynamicElement("x", 5);
            c.AddOrderDynamicElement("y", 1);
            c.AddDynamicElement("z");
            // Keyed ids sort by key, y(1) before x(5), and unkeyed z follows them.
            Assert.Equal(new[] { "y", "x", "z" }, c.ExistingElements);
            // An id already present is refused with false, even with a different key.
            Assert.False(c.AddOrderDynamicElement("x", 0));

            c.MoveElementRight("y");
            Assert.Equal(new[] { "x", "y", "z" }, c.ExistingElements);
            List<int> keys = c.ExistingElementEntries.ConvertAll(e => ((OrderedDynamicContainerEntry)e).m_key);
            // After the move, keys are renumbered by position to 0,1,2, replacing 1 and 5.
            Assert.Equal(new[] { 0, 1, 2 }, keys);
        }
    }
}
