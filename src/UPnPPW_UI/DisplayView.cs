using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace UPnPPW_UI
{
    /// <summary>
    /// A RichTextBox that shows inserted links and keeps its newest line in view. The view keeps
    /// the ranges InsertLink made and raises LinkClicked itself when one is clicked, with the link
    /// text in the form "text#hyperlink".
    /// </summary>
    public class DisplayView : RichTextBox
    {
        private class Link
        {
            public int Start;
            public int Length;
            public string LinkText;
        }

        private readonly List<Link> links = new List<Link>();
        private bool textChangedRaised;

        /// <summary>
        /// Setting the RTF raises TextChanged, as it does on Windows (Mono's RichTextBox does not).
        /// </summary>
        public new string Rtf
        {
            get { return base.Rtf; }
            set
            {
                textChangedRaised = false;
                base.Rtf = value;
                if (!textChangedRaised)
                    OnTextChanged(EventArgs.Empty);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            textChangedRaised = true;
            base.OnTextChanged(e);
        }

        /// <summary>
        /// Replaces the current selection by text, shown as a link to hyperlink.
        /// </summary>
        public void InsertLink(string text, string hyperlink)
        {
            int start = SelectionStart;
            SelectedText = text;
            Select(start, text.Length);
            SelectionColor = Color.Blue;
            SelectionFont = new Font(Font, Font.Style | FontStyle.Underline);
            Select(start + text.Length, 0);
            links.Add(new Link { Start = start, Length = text.Length, LinkText = text + "#" + hyperlink });
        }

        /// <summary>
        /// Selects the whole text, as it does on Windows (once Rtf is set, Mono's SelectAll selects nothing).
        /// </summary>
        public new void SelectAll()
        {
            Select(0, TextLength);
        }

        public void ScrollToBottom()
        {
            Select(TextLength, 0);
            ScrollToCaret();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left)
                return;
            int index = GetCharIndexFromPosition(e.Location);
            foreach (Link link in links)
                if (index >= link.Start && index < link.Start + link.Length)
                {
                    OnLinkClicked(new LinkClickedEventArgs(link.LinkText));
                    return;
                }
        }
    }
}
