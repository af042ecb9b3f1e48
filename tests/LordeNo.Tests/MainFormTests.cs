/*
 * Builds MainForm twice. The first form uses the default Program flags and shows the LANREVAN
 * title, two tab titles and a Connect button. The second runs with the analyzer started and the
 * static crane and auto flags set, so it shows the crane title, selects the first port and is
 * already connected and listening. The finally block clears both flags and stops the analyzer so
 * later tests see the defaults.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LordeNo.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void TheWindowTakesItsBrandingAndWithAutoConnectsToTheFirstPort()
        {
            using (MainForm mainForm = new MainForm())
            {
                Assert.Equal(Properties.Resources.LANREVAN_PROGRAM_TITLE, mainForm.Text);
                Assert.Equal(new[] { Properties.Resources.TITLE_TAB_1, Properties.Resources.TITLE_TAB_2 },
                             ((TabControl)mainForm.Controls.Find("tabControl", true)[0]).TabPages.Cast<TabPage>().Select(tabPage => tabPage.Text));
                Assert.Equal(Properties.Resources.BUTTON_CONNECT, mainForm.Controls.Find("buttonConnect", true)[0].Text);
            }
            Analyzer.Start();
            // These flags are static fields read when the form is built, so they have to be set
            // before the constructor runs.
            Program.boolCraneMode = true;
            Program.boolAutoMode = true;
            try
            {
                using (MainForm mainForm = new MainForm())
                {
                    Assert.Equal(Properties.Resources.CRANE_PROGRAM_TITLE, mainForm.Text);
                    Assert.Equal(0, ((ComboBox)mainForm.Controls.Find("comboBoxComPorts", true)[0]).SelectedIndex);
                    // In auto mode the form has connected by itself, so the button already offers
                    // to disconnect.
                    Assert.Equal(Properties.Resources.BUTTON_DISCONNECT, mainForm.Controls.Find("buttonConnect", true)[0].Text);
                    Assert.Equal(Properties.Resources.LISTENING_STATUS_LISTENING, mainForm.Controls.Find("labelListeningStatus", true)[0].Text);
                    mainForm.Close();
                }
            }
            finally
            {
                Program.boolCraneMode = false;
                Program.boolAutoMode = false;
                Analyzer.Stop();
            }
        }
    }
}
