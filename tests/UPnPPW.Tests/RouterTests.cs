/*
 * Runs discovery, adding, listing and removing of mappings against a live router, plus the error
 * codes left when no device is found. It also drives the form's connect, refresh, synchronize and
 * import paths. It reads the update feed too. Tests that build their own UPnPNat call Discover,
 * which requires a found device before anything else runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using UPnPNatControl;
using UPnPPW_UI;
using Xunit;

namespace UPnPPW.Tests
{
    /// <summary>
    /// Against the router and update-feed stand-ins that stubs/netns-run.sh starts.
    /// </summary>
    public class RouterTests
    {
        /// <summary>
        /// Must equal the external address the router reports, and the fallback is used when the
        /// variable is unset.
        /// </summary>
        internal static readonly string ExternalIP = Environment.GetEnvironmentVariable("ROUTER_EXTERNAL_IP") ?? "198.51.100.23";

        /// <summary>
        /// Takes the host's first IPv4 address; the form's local-address lines and the feed's
        /// reported public address are both expected to equal it.
        /// </summary>
        internal static string LocalAddress()
        {
            return Dns.GetHostEntry(Dns.GetHostName()).AddressList.First(a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).ToString();
        }

        internal static UPnPNat Discover()
        {
            Harness.RequireNamespace();
            UPnPNat nat = new UPnPNat(5, 1);
            // DiscoverDevice returns 1 when a device is found; with 0 as the second constructor
            // argument, the test below sees it return 0.
            Assert.Equal(1, nat.DiscoverDevice());
            return nat;
        }

        static bool RouterHolds(UPnPNat nat, PortMappingEntries entry)
        {
            // Lists the router's current mappings afresh on each call and matches them with
            // UPnPNat.IsSame, so each check reflects the router at that moment.
            return nat.GetPortMappingEntries().Any(e => UPnPNat.IsSame(e, entry));
        }

        [Fact]
        public void ConnectShowsTheRouterDetailsAndAddresses()
        {
            using (Harness h = new Harness())
            {
                h.Connect();
                string details = h.Get<DisplayView>("displayViewGeneralRight").Text;
                // The trailing newline is trimmed first so Split yields exactly these ten lines,
                // with no empty last element.
                Assert.Equal(new[] { "UPnPPW Stand-ins", "Stand-in IGD", "UPnP Internet gateway stand-in", "1.0",
                    "http://www.portworks.example/", "http://www.portworks.example/igd/", "http://www.portworks.example/router/",
                    "Stand-in Gateway", "SN-0001", "000000000001" }, details.TrimEnd('\n').Split('\n'));
                // The external address is followed by the local address twice.
                Assert.Equal(new[] { ExternalIP, LocalAddress(), LocalAddress() },
                    h.Get<DisplayView>("displayViewMainIPRight").Text.Split('\n'));
            }
        }

        /// <summary>
        /// The empty case checks that a mapping with no description also round-trips.
        /// </summary>
        [Theory]
        [InlineData("Ssh")]
        [InlineData("")]
        public void MappingsAreAddedListedAndRemoved(string description)
        {
            UPnPNat nat = Discover();
            PortMappingEntries entry = new PortMappingEntries(0, 22, 2222, "TCP", "10.77.0.9", description, true);
            Assert.Equal(1, nat.AddPortMappingEntry(entry));
            Assert.True(RouterHolds(nat, entry));
            // Removal is keyed only by external port and protocol, here 2222/TCP.
            Assert.Equal(1, nat.RemovePortMappingEntry(2222, "TCP"));
            Assert.False(RouterHolds(nat, entry));
        }

        [Fact]
        public void DiscoveryFindsTheRouterAgainAndReportsWhenItFindsNone()
        {
            UPnPNat nat = Discover();
            // Discovering again on the same object still returns 1.
            Assert.Equal(1, nat.DiscoverDevice());

            UPnPNat none = new UPnPNat(5, 0);
            Assert.Equal(0, none.DiscoverDevice());
            // A failed discovery leaves 499; asking for router details afterwards replaces it with
            // 503.
            Assert.Equal(499, none.GetLastErrorValue());
            none.GetRouterDetails();
            Assert.Equal(503, none.GetLastErrorValue());
        }

        [Fact]
        public void RemovingAMappingTheRouterDoesNotHoldFailsWith502()
        {
            UPnPNat nat = Discover();
            // 4444/UDP was never added, so removal returns 0 and sets 502.
            Assert.Equal(0, nat.RemovePortMappingEntry(4444, "UDP"));
            Assert.Equal(502, nat.GetLastErrorValue());
        }

        [Fact]
        public void SynchronizeAddsTheGridsNewRowAndRemovesTheDeletedOne()
        {
            using (Harness h = new Harness())
            {
                h.Connect();
                UPnPNat nat = h.Get<UPnPNat>("UPnPCtrlWrap");
                PortMappingEntries old = new PortMappingEntries(0, 80, 8081, "TCP", "10.77.0.3", "Old", true);
                nat.AddPortMappingEntry(old);
                h.Set("userDefinedUISettingsSilentQueries", true);
                // The refresh loads the router's list into the grid, so the row named "Old" exists
                // to be deleted.
                h.Get<ToolStripButton>("toolStripButtonManagementRefresh").PerformClick();
                DataGridView grid = h.Get<DataGridView>("dataGridViewManagementPME");
                // Column 1 holds the name, matching the order Rows.Add uses below: enabled, name,
                // address, internal port, external port, protocol.
                int oldRow = grid.Rows.Cast<DataGridViewRow>().First(r => "Old".Equals(r.Cells[1].Value)).Index;
                grid.Rows.RemoveAt(oldRow);
                grid.Rows.Add(true, "Game", "10.77.0.7", 27015, 27016, "UDP");

                // One synchronize has to add the new row's mapping and remove the one whose row
                // was deleted.
                h.Get<ToolStripButton>("toolStripButtonManagementSynchronize").PerformClick();

                Assert.True(RouterHolds(nat, new PortMappingEntries(0, 27015, 27016, "UDP", "10.77.0.7", "Game", true)));
                Assert.False(RouterHolds(nat, old));
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => "Game".Equals(r.Cells[1].Value));
            }
        }

        [Fact]
        public void ImportListAppliesTheFileToTheRouter()
        {
            using (Harness h = new Harness())
            {
                h.Connect();
                h.Set("userDefinedUISettingsSilentQueries", true);
                string file = Path.Combine(h.Directory, "list.pml");
                File.WriteAllText(file, "<Enabled>1</Enabled> <AppName>Mail</AppName> <InternalIP>10.77.0.8</InternalIP> <InternalPort>25</InternalPort> <ExternalPort>2525</ExternalPort> <Protocol>TCP</Protocol>\n");

                // True means the import was accepted; the router is then checked for the file's
                // single mapping.
                Assert.True((bool)h.Call("ImportPortMappingEntries", file));

                Assert.True(RouterHolds(h.Get<UPnPNat>("UPnPCtrlWrap"), new PortMappingEntries(0, 25, 2525, "TCP", "10.77.0.8", "Mail", true)));
            }
        }

        [Fact]
        public void UpdateCheckReadsTheAddressAndVersionFromTheFeed()
        {
            Harness.RequireNamespace();
            using (Harness h = new Harness())
            {
                h.Call("GetUpdateFeed");
                // The feed reports the caller's address as the public one, which is the host's own
                // IPv4 address here.
                Assert.Equal(LocalAddress(), h.Get<string>("publicIP"));
                Assert.Equal("3.1D", h.Get<string>("webFeedDefinedProductVersionString"));
                // The feed carries version 3.1D and the check returns false for it.
                Assert.False((bool)h.Call("CheckProductUpdate"));
            }
        }
    }
}
