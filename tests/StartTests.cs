/*
 * Starts the main form through TestApp and checks the demo start state, the "Plik" menu and the
 * temp folder. It then runs one menu handler, closes the form and unloads, and checks that both
 * options were written to the config as true.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PDF_Printer3;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartsAsDemoWithMenusAndClosingWritesTheConfig()
    {
        FormMain f = TestApp.Start();
        Assert.True(f.Visible);
        Assert.True(TestApp.Get<Label>(f, "labelDemo").Visible);
        Assert.Equal(REGISTER.LICENCJE.STATUS.DEMO, REGISTER.LICENCJE.checkCurrentStat());
        var menu = TestApp.Get<MenuStrip>(f, "menuStrip1");
        Assert.Contains(menu.Items.Cast<ToolStripItem>(), i => i.Text.Contains("Plik"));
        Assert.True(Directory.Exists(FormMain.TMPfolder));

        // The handler is called with null sender and arguments. The assertion on sortOnlyFileName
        // after unload depends on this call having set it.
        TestApp.Call(f, "poSamejNazwiePlikuToolStripMenuItem_Click", null, null);
        TestApp.Close(f);
        ADMIN.INIT.UNLOAD();
        // The default of false means a key that was never written fails the test rather than
        // passing.
        Assert.True(ADMIN.Config.ReadBoolValue(FormMain.section, "sortOnlyFileName", false));
        Assert.True(ADMIN.Config.ReadBoolValue(FormMain.section, "dymkiPodpowiedzi", false));
    }
}
