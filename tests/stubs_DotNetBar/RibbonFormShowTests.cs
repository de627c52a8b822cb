using System.Diagnostics;
using System.Windows.Forms;
using Talredex;
using Xunit;

namespace Tests.stubs_DotNetBar
{
    // 034's ribbon form, made as 026's reporting window is: its handle first, then ShowInTaskbar off.
    public class RibbonFormShowTests
    {
        private static void Pump()
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < 600) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        private class HandleFirstForm : WND_BaseRibbonMultiMon
        {
            public HandleFirstForm() : base(true) { CreateHandle(); ShowInTaskbar = false; }
        }

        [Fact]
        public void HiddenFormIsNotPainted_UntilShown()
        {
            using (HandleFirstForm form = new HandleFirstForm())
            {
                int paints = 0;
                form.Paint += (s, e) => paints++;
                Pump();
                Assert.Equal(0, paints);

                form.Show();
                Pump();
                Assert.True(paints > 0);
            }
        }
    }
}
