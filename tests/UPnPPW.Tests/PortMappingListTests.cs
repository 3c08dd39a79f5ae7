/*
 * Exports two entries to a list file and checks the exact text written, then checks that an import
 * of a file holding one bad line returns false. Each test works in the harness's own directory, so
 * the files it writes stay in that directory.
 */
using System.IO;
using UPnPNatControl;
using Xunit;

namespace UPnPPW.Tests
{
    public class PortMappingListTests
    {
        [Fact]
        public void ExportWritesOneTaggedLinePerEntry()
        {
            using (Harness h = new Harness())
            {
                string file = Path.Combine(h.Directory, "list.pml");
                // Going by the expected lines, the arguments run: leading number, internal port,
                // external port, protocol, internal address, name, enabled.
                PortMappingEntries[] entries = {
                    new PortMappingEntries(0, 8080, 80, "TCP", "10.77.0.5", "Web", true),
                    new PortMappingEntries(1, 53, 5353, "UDP", "10.77.0.6", "Dns", false) };
                h.Call("ExportPortMappingEntries", entries, file);

                // Each entry gives one line with the fields in a fixed order, and enabled is
                // written as 1 or 0. The leading constructor number (0 and 1 here) does not appear
                // in the file.
                Assert.Equal(new[] {
                    "<Enabled>1</Enabled> <AppName>Web</AppName> <InternalIP>10.77.0.5</InternalIP> <InternalPort>8080</InternalPort> <ExternalPort>80</ExternalPort> <Protocol>TCP</Protocol>",
                    "<Enabled>0</Enabled> <AppName>Dns</AppName> <InternalIP>10.77.0.6</InternalIP> <InternalPort>53</InternalPort> <ExternalPort>5353</ExternalPort> <Protocol>UDP</Protocol>" },
                    File.ReadAllLines(file));
            }
        }

        /// <summary>
        /// Each case breaks one field: internal port 0, an address octet of 300, or protocol ICMP.
        /// </summary>
        [Theory]
        [InlineData("<Enabled>1</Enabled> <AppName>Web</AppName> <InternalIP>10.77.0.5</InternalIP> <InternalPort>0</InternalPort> <ExternalPort>80</ExternalPort> <Protocol>TCP</Protocol>")]
        [InlineData("<Enabled>1</Enabled> <AppName>Web</AppName> <InternalIP>10.77.0.300</InternalIP> <InternalPort>8080</InternalPort> <ExternalPort>80</ExternalPort> <Protocol>TCP</Protocol>")]
        [InlineData("<Enabled>1</Enabled> <AppName>Web</AppName> <InternalIP>10.77.0.5</InternalIP> <InternalPort>8080</InternalPort> <ExternalPort>80</ExternalPort> <Protocol>ICMP</Protocol>")]
        public void ImportRefusesAFileWithABadLine(string badLine)
        {
            using (Harness h = new Harness())
            {
                string file = Path.Combine(h.Directory, "bad.pml");
                // A good line comes first, so the false result has to come from the second line
                // and the whole file is refused.
                File.WriteAllLines(file, new[] {
                    "<Enabled>1</Enabled> <AppName>Ok</AppName> <InternalIP>10.77.0.5</InternalIP> <InternalPort>22</InternalPort> <ExternalPort>2222</ExternalPort> <Protocol>TCP</Protocol>",
                    badLine });
                Assert.False((bool)h.Call("ImportPortMappingEntries", file));
            }
        }
    }
}
