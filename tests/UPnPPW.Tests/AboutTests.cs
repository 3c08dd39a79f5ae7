/*
 * Checks that a left click inside a link in the About tab raises LinkClicked with the link's text,
 * a hash and its target.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using UPnPPW_UI;
using Xunit;

namespace UPnPPW.Tests
{
    public class AboutTests
    {
        [Fact]
        public void ClickOnAnAboutLinkRaisesTextHashHyperlink()
        {
            using (Harness h = new Harness())
            {
                h.Form.Show();
                // Selecting the fifth tab shows the About view, so it gets a handle;
                // GetPositionFromCharIndex and GetCharIndexFromPosition need one.
                h.Get<TabControl>("tabControlMain").SelectedIndex = 4;
                DisplayView about = h.Get<DisplayView>("displayViewAbout");
                h.WaitFor(() => about.IsHandleCreated && about.Visible, 2000);
                string clicked = null;
                about.LinkClicked += (sender, e) => clicked = e.LinkText;

                // The point is the top-left of the link's third character, nudged one pixel right
                // and two down so it lands inside that character rather than on its edge;
                // OnMouseClick is protected, so it is invoked through reflection.
                Point link = about.GetPositionFromCharIndex(about.Text.IndexOf("irc.portworks.example") + 2);
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(about, new object[] { new MouseEventArgs(MouseButtons.Left, 1, link.X + 1, link.Y + 2, 0) });

                Assert.Equal("irc.portworks.example:6667/portworks#irc://irc.portworks.example:6667/portworks", clicked);
            }
        }
    }
}
