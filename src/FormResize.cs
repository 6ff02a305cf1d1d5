/*
 * Keeps, per form, the client size its controls are laid out for; ScaleTo stretches every
 * control's bounds, optionally its font, and list column widths by the ratio of the present client
 * size to that size, then records the present one. Each resize therefore scales from the last
 * layout, not from the design. Resize seeds the record with the design size, and saved bounds go
 * to an XML file tagged with the user form size, which must match when they are read back. The
 * resize-begin size is one field shared by all forms.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ZalleDor
{
    /// <summary>Scales a form's controls: design size to screen at load, then from the last laid-out
    /// size on each resize, maximize or restore.</summary>
    static class FormResize
    {
        // The client size each form's controls are laid out for now.
        private static readonly Dictionary<Form, Size> layoutSize = new Dictionary<Form, Size>();
        private static Size resizeBeginSize;

        /// <summary>On screenFraction of the working area, less margin pixels each side.</summary>
        public static void Resize(Form f, double screenFraction, int margin, int designWidth, int designHeight, bool center)
        {
            // Seeding the design size makes the first ScaleTo go from design to real client size:
            // design 800x600 on a 1600x900 client gives sx 2 and sy 1.5.
            layoutSize[f] = new Size(designWidth, designHeight);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            f.Location = new Point(area.Left + margin, area.Top + margin);
            // Outer size, not client size. Example: working area 1920x1040, fraction 0.8, margin
            // 10 gives 1516x812.
            f.Size = new Size((int)(area.Width * screenFraction) - 2 * margin, (int)(area.Height * screenFraction) - 2 * margin);
            ScaleTo(f, true);
            if (center) CenterOnScreen(f);
        }

        public static void MakeFormPercentageSmaller(Form f, double fraction, bool center)
        {
            f.Size = new Size((int)(f.Width * fraction), (int)(f.Height * fraction));
            ScaleTo(f, true);
            if (center) CenterOnScreen(f);
        }

        /// <summary>False when nothing was kept for this form size.</summary>
        public static bool OpenFormLocationAndSize(Form f, string path, bool locationOnly, bool scaleFonts, bool center, bool keepOnScreen, double formSize)
        {
            if (!ApplicationPath.FileExists(path)) return false;
            XElement kept = XDocument.Load(path).Root;
            // Bounds kept for another user form size are ignored; the value read is the
            // userFormSize written on saving.
            if ((double)kept.Attribute("FormSize") != formSize) return false;
            if (!locationOnly)
            {
                f.Size = new Size((int)kept.Attribute("Width"), (int)kept.Attribute("Height"));
                ScaleTo(f, scaleFonts);
            }
            // Location goes last, after the size, so centring and clamping see the final size.
            f.Location = new Point((int)kept.Attribute("Left"), (int)kept.Attribute("Top"));
            if (center) CenterOnScreen(f);
            if (keepOnScreen) KeepOnScreen(f);
            return true;
        }

        /// <summary>A minimized window, or one to reset, keeps nothing: the next start lays it out anew.</summary>
        public static void SaveFormLocationAndSize(Form f, string path, bool reset)
        {
            // Deleting the file makes the next OpenFormLocationAndSize return false.
            if (reset || f.WindowState == FormWindowState.Minimized)
            {
                if (ApplicationPath.FileExists(path)) ApplicationPath.DeleteFile(path);
                return;
            }
            new XElement("Form", new XAttribute("Left", f.Left), new XAttribute("Top", f.Top), new XAttribute("Width", f.Width),
                new XAttribute("Height", f.Height), new XAttribute("FormSize", Variables.userFormSize)).Save(path);
        }

        /// <summary>
        /// Takes height before width, unlike Size and SetBounds.
        /// </summary>
        public static void CheckForValidManualLocationAndSizeAndShow(Form f, int left, int top, int height, int width, bool locationOnly, bool scaleFonts, bool keepOnScreen, string title, bool show)
        {
            if (!locationOnly)
            {
                f.Size = new Size(width, height);
                ScaleTo(f, scaleFonts);
            }
            f.Location = new Point(left, top);
            if (keepOnScreen) KeepOnScreen(f);
            if (title.Length > 0) f.Text = title;
            if (show) f.Show();
        }

        public static void UserManualResizeBegin(Form f)
        {
            resizeBeginSize = f.ClientSize;
        }

        public static void UserManualResizeEnd(Form f, bool scaleControls, bool scaleFonts, bool keepOnScreen, bool refresh)
        {
            // A drag that only moved the window leaves the client size unchanged and does nothing.
            if (f.ClientSize == resizeBeginSize) return;
            if (scaleControls) ScaleTo(f, scaleFonts);
            if (keepOnScreen) KeepOnScreen(f);
            if (refresh) f.Refresh();
        }

        /// <summary>A size change with no mouse button down: not a border drag (UserManualResizeEnd).</summary>
        public static void FormMaximizeButtonEvent(Form f, MouseButtons buttons, bool scaleControls, bool scaleFonts, bool keepOnScreen)
        {
            // A pressed button means a border drag still under way; minimized windows are skipped.
            if (buttons != MouseButtons.None || f.WindowState == FormWindowState.Minimized) return;
            if (scaleControls) ScaleTo(f, scaleFonts);
            if (keepOnScreen) KeepOnScreen(f);
        }

        public static void FormDoubleClickEvent(Form f, bool scaleFonts)
        {
            f.WindowState = f.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            ScaleTo(f, scaleFonts);
        }

        public static void PositionControlOnControlVerticalOffset(Control c, Control anchor, int offset, bool centerOnAnchor)
        {
            // Example: anchor top 100, anchor height 30, control height 20, offset 0, centred
            // gives top 105.
            c.Top = anchor.Top + offset + (centerOnAnchor ? (anchor.Height - c.Height) / 2 : 0);
        }

        public static void ScaleDownFontToContrlSize(MenuStrip menu)
        {
            // Half a point per step; the loop stops at 6 points or below even if the items still
            // overflow.
            while (menu.Font.Size > 6 && ItemsWidth(menu) > menu.Width)
            {
                menu.Font = new Font(menu.Font.FontFamily, menu.Font.Size - 0.5f, menu.Font.Style);
            }
        }

        private static int ItemsWidth(MenuStrip menu)
        {
            int width = 0;
            foreach (ToolStripItem item in menu.Items)
            {
                width += item.Width;
            }
            return width;
        }

        /// <summary>From the client size they were laid out for to the present one, children too.</summary>
        private static void ScaleTo(Form f, bool scaleFonts)
        {
            Size from;
            // A form never laid out starts from its present client size, so the call changes
            // nothing and records nothing.
            if (!layoutSize.TryGetValue(f, out from)) from = f.ClientSize;
            Size to = f.ClientSize;
            // Zero width or height is skipped, so a zero size is never recorded or divided by
            // later.
            if (from == to || to.Width == 0 || to.Height == 0) return;
            float sx = (float)to.Width / from.Width;
            float sy = (float)to.Height / from.Height;
            // Layout is suspended so the parent does not relayout after each child's bounds
            // change.
            f.SuspendLayout();
            foreach (Control c in f.Controls)
            {
                ScaleControl(c, sx, sy, scaleFonts, false);
            }
            f.ResumeLayout();
            layoutSize[f] = to;
        }

        private static void ScaleControl(Control c, float sx, float sy, bool scaleFonts, bool parentFontScaled)
        {
            // Int casts truncate, so each pass can drop up to a pixel per coordinate.
            c.SetBounds((int)(c.Left * sx), (int)(c.Top * sy), (int)(c.Width * sx), (int)(c.Height * sy));
            // A child that takes its parent's font already has it scaled.
            bool fontScaled = scaleFonts && !(c is MenuStrip) && !(parentFontScaled && ReferenceEquals(c.Font, c.Parent.Font));
            if (fontScaled)
            {
                // Fonts follow the vertical ratio only: 9 pt with sy 1.5 becomes 13.5 pt.
                c.Font = new Font(c.Font.FontFamily, c.Font.Size * sy, c.Font.Style, c.Font.Unit);
            }
            ListView lv = c as ListView;
            if (lv != null)
            {
                foreach (ColumnHeader column in lv.Columns)
                {
                    // Column widths follow the horizontal ratio.
                    column.Width = (int)(column.Width * sx);
                }
            }
            foreach (Control child in c.Controls)
            {
                // The child is told whether this control's or any ancestor's font was just scaled.
                ScaleControl(child, sx, sy, scaleFonts, fontScaled || parentFontScaled);
            }
        }

        private static void CenterOnScreen(Form f)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            f.Location = new Point(area.Left + (area.Width - f.Width) / 2, area.Top + (area.Height - f.Height) / 2);
        }

        private static void KeepOnScreen(Form f)
        {
            Rectangle area = Screen.GetWorkingArea(f);
            // Max is applied last, so a form wider than the area lines up with the area's left
            // edge.
            f.Left = System.Math.Max(area.Left, System.Math.Min(f.Left, area.Right - f.Width));
            f.Top = System.Math.Max(area.Top, System.Math.Min(f.Top, area.Bottom - f.Height));
        }
    }
}
