/*
 * Checks that one tick of the network timer writes the first non-loopback interface's received
 * megabytes and a bandwidth figure into two status labels. It reads the kernel counters itself,
 * then compares the label with them.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace UPnPPW.Tests
{
    public class NetInfoTests
    {
        [Fact]
        public void TimerTickShowsTheFirstInterfacesTrafficAndBandwidth()
        {
            string first = File.ReadAllLines("/proc/net/dev").Skip(2).First(l => l.Split(':')[0].Trim() != "lo");
            // The first field after the colon is received bytes, and dividing by 1024 twice gives
            // megabytes: 5242880 bytes reads as 5.0.
            double receivedMB = double.Parse(first.Split(':')[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[0]) / 1024 / 1024;
            using (Harness h = new Harness())
            {
                h.Call("timerNetInfo_Elapsed", null, null);

                string network = h.Get<ToolStripStatusLabel>("toolStripStatusLabelNIC").Text;
                Match m = Regex.Match(network, @"^ Network \(in/out\):   ([\d,.]+) MB / [\d,.]+ MB$");
                Assert.True(m.Success, network);
                // NumberStyles.Number accepts the thousands separators the pattern allows. The
                // ±0.05 MB window lets about 52 KB of traffic arrive between the file read and the
                // tick.
                Assert.InRange(double.Parse(m.Groups[1].Value, NumberStyles.Number), receivedMB - 0.05, receivedMB + 0.05);
                Assert.Matches(@"^ Bandwidth \(dl/ul\):   [\d,.]+ Kbps / [\d,.]+ Kbps$", h.Get<ToolStripStatusLabel>("toolStripStatusLabelNICBand").Text);
            }
        }
    }
}
