/*
 * Checks the start-up pieces of two view modules. Config.InitConfigInfo reads a URL prefix and
 * suffix, MemoryData.InitResource loads a resource set, and FormStyleConfig.SetSubControlSize
 * places child controls by name from a table of rectangles. Each test runs the same three steps on
 * one module. SetSubControlSize is internal, so LayOut reaches it by reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SYSCommonTests
{
    /// <summary>The ESpotHQView and IntspotTradeView fragments: settings, resource sets, layout.</summary>
    public class ModuleTests
    {
        /// <summary>Lays out a panel's children with the module's (internal) FormStyleConfig.SetSubControlSize.</summary>
        private static void LayOut(Assembly module, Control parent, Dictionary<string, Rectangle> data)
        {
            // The type name is built from the assembly's simple name, so this works for a module
            // only while that name matches its root namespace; otherwise GetType returns null.
            Type config = module.GetType(module.GetName().Name + ".Library.FormStyleConfig");
            // The exact parameter types pick the (Control, Dictionary) overload; if none matches,
            // GetMethod gives null and the Invoke call throws.
            config.GetMethod("SetSubControlSize", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(Control), typeof(Dictionary<string, Rectangle>) }, null)
                .Invoke(null, new object[] { parent, data });
        }

        [Fact]
        public void ESpotHQView_ReadsSettingsAndResourceSet_LaysOutControls()
        {
            ESpotHQView.Config.InitConfigInfo();
            Assert.Equal("http://127.0.0.1:18080/espot/", ESpotHQView.Config.ESpotURLBefore);
            Assert.Equal(".html", ESpotHQView.Config.ESpotURLAfter);

            ESpotHQView.zenvovel.CommonData.MemoryData memoryData = new ESpotHQView.zenvovel.CommonData.MemoryData();
            memoryData.InitResource();
            // tryParents is false, so only the invariant set itself counts, not a fallback to a
            // parent culture.
            Assert.NotNull(memoryData.ESResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false));

            Panel panel = new Panel();
            Panel inner = new Panel { Name = "pnlInner" };
            Label label = new Label { Name = "lblPrice" };
            inner.Controls.Add(label);
            panel.Controls.Add(inner);
            // The label sits inside pnlInner, so the layout has to reach nested children; both
            // rectangles are applied as given, without scaling.
            LayOut(typeof(ESpotHQView.Config).Assembly, panel, new Dictionary<string, Rectangle> { { "pnlInner", new Rectangle(5, 6, 70, 80) }, { "lblPrice", new Rectangle(1, 2, 30, 12) } });
            Assert.Equal(new Rectangle(5, 6, 70, 80), inner.Bounds);
            Assert.Equal(new Rectangle(1, 2, 30, 12), label.Bounds);
        }

        [Fact]
        public void IntspotTradeView_ReadsSettingsAndResourceSet_LaysOutControls()
        {
            IntspotTradeView.Config.InitConfigInfo();
            Assert.Equal("http://127.0.0.1:18080/intspot/", IntspotTradeView.Config.IntspotURLBefore);
            Assert.Equal(".html", IntspotTradeView.Config.IntspotURLAfter);

            IntspotTradeView.zenvovel.CommonData.MemoryData memoryData = new IntspotTradeView.zenvovel.CommonData.MemoryData();
            memoryData.InitResource();
            Assert.NotNull(memoryData.ESResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false));

            Panel panel = new Panel();
            Button button = new Button { Name = "btnOrder" };
            panel.Controls.Add(button);
            LayOut(typeof(IntspotTradeView.Config).Assembly, panel, new Dictionary<string, Rectangle> { { "btnOrder", new Rectangle(3, 4, 60, 22) } });
            // The button's bounds also come back exactly as given.
            Assert.Equal(new Rectangle(3, 4, 60, 22), button.Bounds);
        }
    }
}
