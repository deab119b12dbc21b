/*
 * Checks what the form finds and offers before any session: the list built by the search, the
 * state when nothing is found, and units it declines to list or read.
 */
using System.Linq;
using System.Windows.Forms;
using DeviceStub;
using Xunit;

namespace RFS1000.Tests
{
    public class StartTests
    {
        [Fact]
        public void WithNoDeviceTheWindowOffersNothingToConnect()
        {
            using (Ui ui = new Ui(device: false))
            {
                // With nothing found, the connect button is disabled and only the five ordinary
                // tabs are present.
                Assert.Equal("No Device Found", ui.Text("DeviceList"));
                Assert.False(ui.Get<Button>("buttonConnect").Enabled);
                TabControl tabs = ui.Get<TabControl>("tabControl");
                Assert.Equal(new[] { "devTab", "CWTab", "sweepTab", "refTab", "aboutTab" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Name));
            }
        }

        [Fact]
        public void SearchListsTheLanAndSerialUnitsAndSearchesAgain()
        {
            using (Ui ui = new Ui(serial: true))
            {
                ComboBox list = ui.Get<ComboBox>("DeviceList");
                // Each entry is the port path or address, two spaces, the model and the serial,
                // with the serial unit first. A new search picks up the changed serial.
                Assert.Equal(new[] { ui.SerialPath + "  Model:RFS-1420  SN:10042", "127.0.0.1  Model:RFS-1420  SN:10042" }, list.Items.Cast<string>());
                ui.Dev.Serial = "20077";
                ui.Press("buttonSearch");
                Assert.Contains("127.0.0.1  Model:RFS-1420  SN:20077", list.Items.Cast<string>());
            }
        }

        [Fact]
        public void AUnitOfAnotherBrandIsNotListed()
        {
            // A unit reporting another brand is left out.
            using (Ui ui = new Ui(dev: new Generator { Brand = "Acme Instruments" }))
                Assert.Equal("No Device Found", ui.Text("DeviceList"));
        }

        [Fact]
        public void AUnitOfAnUnsupportedRevisionIsNotRead()
        {
            using (Ui ui = new Ui(dev: new Generator { Revision = 3 }))
            {
                // A revision 3 unit is not read: connecting leaves the serial blank, the button
                // still reads Connect, and *DATE? is never sent.
                ui.Connect();
                Assert.Equal("Serial: ", ui.Text("DevSNBox"));
                Assert.Equal("Connect", ui.Text("buttonConnect"));
                Assert.DoesNotContain("*DATE?", ui.Since(0));
            }
        }
    }
}
