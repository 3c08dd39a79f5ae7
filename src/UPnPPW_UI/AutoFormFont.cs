using System.Drawing;
using System.Windows.Forms;

namespace UPnPPW_UI
{
    /// <summary>
    /// The designer asks for fonts (such as "Segoe UI") that many machines lack. A control whose
    /// font was substituted gets the system's message box font instead, at the same size and style.
    /// </summary>
    internal static class AutoFormFont
    {
        public static void Fix(Control control)
        {
            Font font = control.Font;
            if (font.OriginalFontName != null && font.OriginalFontName != font.Name)
                control.Font = new Font(SystemFonts.MessageBoxFont.FontFamily, font.Size, font.Style, font.Unit);
            foreach (Control child in control.Controls)
                Fix(child);
        }
    }
}
