/*
 * Checks that each ribbon container builds its tab items and registers its items by tag, and that
 * the binding engine keeps items in step with their bar models. It also checks that clicks and
 * shortcuts come back as Click events, and that popups are filled through PopupCreate. Scene
 * re-creates the shared popups over a new aggregate model, and every test that uses the shared
 * popups calls it first. All walks a container's whole control tree, and Tabs counts the tab items
 * of the first ribbon that walk finds. The last two tests drive the buttons through the
 * AERibbonInterface facade, including deferred updates between StartTransaction and
 * EndTransaction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Talredex;
using UPLib;
using WNDM;
using Xunit;

namespace Tests.Talredex_Ribbons
{
    // 034's ribbons: the viewer ribbon, the other ribbons, the binding engine and the host facade.
    public class RibbonTests
    {
        /// <summary>
        /// These two values are passed to every container constructor that takes a resolution and a
        /// graphic context.
        /// </summary>
        const MONITOR_RESOLUTION Low = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        const GRAPHIC_CONTEXT_TYPE Panel = GRAPHIC_CONTEXT_TYPE.GCT_PANEL;

        /// <summary>
        /// The walk is depth-first: each child comes before its own descendants, and every level
        /// adds a nested iterator.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child)) yield return d;
            }
        }

        // The host's start sets up the shared popups over the scene's aggregate model first.
        static WNDM_AggregateBarModel Scene()
        {
            // Each call replaces the shared popups. The model is read back from
            // SharedPopupUserControl, so the caller gets the model that control actually holds.
            Wnd_UiServices.Instance.InitSharedPopups(new WNDM_AggregateBarModel("scene"));
            return (WNDM_AggregateBarModel)Wnd_UiServices.Instance.SharedPopupUserControl.BarModel;
        }

        static int Tabs(Control c)
        {
            // Only the first RibbonControl in the walk is counted, and First throws if the
            // container has none.
            return All(c).OfType<RibbonControl>().First().Items.OfType<RibbonTabItem>().Count();
        }

        [Fact]
        public void ViewerRibbon_ShowsItsTabs_AndRegistersItemsByTag()
        {
            using (Form form = new Form())
            {
                RibbonContainer ribbon = new RibbonContainer(Low, Panel, new Dictionary<string, string>());
                form.Controls.Add(ribbon);
                form.Show();
                // DoEvents runs the messages queued by Show, so the visibility checks below see
                // the laid-out ribbon.
                Application.DoEvents();

                Assert.True(ribbon.PanelControl.Visible);
                Assert.Contains(All(ribbon).OfType<RibbonBar>(), b => b.Visible && b.Items.Cast<BaseItem>().Any(i => i.Displayed));
                // The count is fixed at 19, so adding or removing a tab of the viewer ribbon
                // changes this assertion.
                Assert.Equal(19, ribbon.PanelControl.Items.OfType<RibbonTabItem>().Count());
                Assert.True(ribbon.ElementsContainer.IsUiElementExistOnThisElementContainer("img.wlp.windowingmode.mode"));
            }
        }

        [Fact]
        public void OtherRibbons_ShowTheirItems_RegisteredByTag()
        {
            Scene();
            // The film-previewer ribbon is created before the dictionary so that its three tabs
            // can be counted before it goes onto a form.
            FPRibbonContainer filmPreviewer = new FPRibbonContainer(Low, Panel);
            Assert.Equal(3, Tabs(filmPreviewer));
            var ribbons = new Dictionary<WND_UserControl, string>
            {
                { new AERibbonContainer(Low, Panel), "ae.add.report" },
                { filmPreviewer, "img.graphics.angleMeasurement.mode" },
                { new QMVRibbonContainer(Low, Panel), "img.flp.horizontal" },
                { new SNRibbonContainer(), "notes.new" },
                { new VDPRibbonContainer(), "vdp.next" },
                { new VOLRRibbonContainer(), "volr.save" },
                { new AESPRibbonContainer(), "sp.retry" },
                { new AETFRibbonContainer(), "tf.submit" },
            };
            // Each ribbon gets its own form. Disposing a form disposes its controls, so each
            // container is used in one form only.
            foreach (var pair in ribbons)
            {
                using (Form form = new Form())
                {
                    form.Controls.Add(pair.Key);
                    form.Show();
                    // The tag is passed as the failure message, so a failure names the missing
                    // tool.
                    Assert.True(pair.Key.ElementsContainer.IsUiElementExistOnThisElementContainer(pair.Value), pair.Value);
                    Assert.Contains(pair.Key.GetContainers()[0], All(pair.Key));
                }
            }
        }

        [Fact]
        public void BindingEngine_ItemsFollowTheirModels_AndClicksShortcutsAndPopupsReachTheHost()
        {
            Scene();
            SNRibbonContainer notes = new SNRibbonContainer();
            WNDM_DefaultBarModel model = new WNDM_DefaultBarModel("notes");
            // Only these two tools are registered in the model. "notes.crn.notification" is not,
            // and its item is expected to be disabled.
            model.RegisterPushButton("notes.new");
            model.RegisterCheckButton("notes.delete");
            notes.BarModel = model;
            model.SetText("notes.new", "New note");
            model.SetChecked("notes.delete", true);
            // SyncUI copies the model's text and checked state onto the items, and the assertions
            // below read them only after it.
            notes.SyncUI();

            WND_ElementsContainer ec = notes.ElementsContainer;
            ButtonItem newNote = (ButtonItem)ec.GetUiElementExistOnThisElementContainer("notes.new");
            Assert.Equal("New note", newNote.Text);
            Assert.True(((ButtonItem)ec.GetUiElementExistOnThisElementContainer("notes.delete")).Checked);
            Assert.False(ec.GetUiElementExistOnThisElementContainer("notes.crn.notification").Enabled);

            List<string> heard = new List<string>();
            // A null sender marks a call through HandleShortcut. The expected list shows that a
            // mouse click gives status 0 with a sender, while the shortcut on the checked button
            // gives status 2 with no sender.
            ec.Click += (s, e) => heard.Add(e.ToolID + "/" + e.ButtonStatus + (s == null ? "/key" : ""));
            newNote.RaiseClick();
            // Only the handled shortcut raises Click. The disabled button and the unknown tag
            // return their own codes and add nothing to the list.
            Assert.Equal(HandledType.HANDLED, ec.HandleShortcut("notes.delete", 0));
            model.SetEnabled("notes.new", false);
            Assert.Equal(HandledType.NOT_HANDLED_BUTTON_DISABLED, ec.HandleShortcut("notes.new", 0));
            Assert.Equal(HandledType.NOT_HANDLED_NO_UI_BUTTON, ec.HandleShortcut("no.such.tool", 0));
            Assert.Equal(new[] { "notes.new/0", "notes.delete/2/key" }, heard);

            // A drop-down's popup is filled by the host through the bar builder when it opens.
            FPRibbonContainer fp = new FPRibbonContainer(Low, Panel);
            WNDM_DefaultBarModel fpModel = new WNDM_DefaultBarModel("fp");
            fp.BarModel = fpModel;
            // The builder appends an index to the base id, so the first dynamic button gets the
            // tag "exp.save.to.0".
            fp.ElementsContainer.PopupCreate += (s, builder) =>
                builder.CreateDynamicButton(fpModel, "exp.save.to", "To disk", true, false, 0, false, false, null, "");
            string clicked = null;
            fp.ElementsContainer.Click += (s, e) => clicked = e.ToolID;
            ButtonItem save = (ButtonItem)fp.ElementsContainer.GetUiElementExistOnThisElementContainer("exp.save");
            // Opening the popup raises PopupCreate, and only after that does the sub-item exist.
            save.Popup(0, 0);
            // Single throws if no sub-item, or more than one, carries the tag.
            BaseItem toDisk = save.SubItems.Cast<BaseItem>().Single(i => "exp.save.to.0".Equals(i.Tag));
            Assert.Equal("To disk", toDisk.Text);
            toDisk.RaiseClick();
            Assert.Equal("exp.save.to.0", clicked);
        }

        // The enhance menu's items take their index from the small list, so they show from it.
        [Fact]
        public void FilmPreviewerRibbon_EnhanceMenuItems_ShowTheirSmallListImage()
        {
            Scene();
            FPRibbonContainer fp = new FPRibbonContainer(Low, Panel);
            using (Form form = new Form())
            {
                form.Controls.Add(fp);
                form.Show();
                ButtonItem enhance = (ButtonItem)fp.ElementsContainer.GetUiElementExistOnThisElementContainer("img.general.enhance");
                // The popup must be opened before its sub-items can be read. The first of them is
                // the "Softer" entry.
                enhance.Popup(0, 0);
                ButtonItem softer = enhance.SubItems.OfType<ButtonItem>().First();
                Assert.Equal("img.general.enhance.Softer", softer.Tag);
                Assert.NotNull(softer.GetImage());
            }
        }

        // The host's calls reach the buttons; the form closes with the image the host set.
        [Fact]
        public void AERibbonInterface_SetsAndReadsTheButtonModels_AndPassesClicksOn()
        {
            WNDM_AggregateBarModel scene = Scene();
            AERibbonContainer ae = new AERibbonContainer(Low, Panel);
            AERibbonInterface host = new AERibbonInterface(ae);
            // The container is bound to the scene's aggregate model after the facade wraps it, and
            // the facade's setters below act through that model.
            ae.BarModel = scene;
            using (Form form = new Form())
            {
                form.Controls.Add(ae);
                form.Show();
                ButtonItem burn = (ButtonItem)ae.ElementsContainer.GetUiElementExistOnThisElementContainer("ae.burn");
                // Assert.Same below checks that the item holds this very bitmap and not a copy.
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(4, 4);

                host.SetText("ae.burn", "Burn CD");
                host.SetTooltip("ae.burn", "Burn the study");
                host.SetImage("ae.burn", image);
                Assert.Equal("Burn CD", host.GetText("ae.burn"));
                Assert.Equal("Burn the study", host.GetTooltip("ae.burn"));
                Assert.Equal("Burn CD", burn.Text);
                Assert.Same(image, burn.Image);

                // Between StartTransaction and EndTransaction the change is held back: the item
                // stays enabled until EndTransaction applies it.
                host.StartTransaction();
                host.SetEnabled("ae.burn", false);
                Assert.True(burn.Enabled);
                host.EndTransaction();
                Assert.False(burn.Enabled);
                Assert.False(host.GetEnabled("ae.burn"));

                string clicked = null;
                // The facade passes the container's item clicks on through its own Click event.
                host.Click += (s, e) => clicked = e.ToolID;
                ((ButtonItem)ae.ElementsContainer.GetUiElementExistOnThisElementContainer("ae.close")).RaiseClick();
                Assert.Equal("ae.close", clicked);
            }
        }

        // Without a ribbon of its own the host facade drives the DPW buttons of the shared popups.
        [Fact]
        public void AERibbonInterface_WithoutARibbon_SetsTheDpwButtons()
        {
            Scene();
            // Scene runs first because this facade, built without a ribbon, works on the dpw
            // buttons of the shared popups that Scene sets up.
            AERibbonInterface host = new AERibbonInterface();
            host.SetEnabled("dpw.copy", false);
            host.SetVisible("dpw.paste", false);
            Assert.False(host.GetEnabled("dpw.copy"));
            Assert.False(host.GetVisible("dpw.paste"));
        }
    }
}
