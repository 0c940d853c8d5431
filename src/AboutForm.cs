/*
 * Builds a small fixed-layout information dialog entirely in its constructor, with no designer
 * file. Every control is placed at an absolute pixel position that assumes the 430 by 320 client
 * size. A link label opens the website in the browser, and the OK button closes the form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValriRio
{
    public class AboutForm : Form
    {
        /// <summary>
        /// The appIcon argument may be null, in which case the form keeps its default icon.
        /// </summary>
        public AboutForm(Icon appIcon)
        {
            this.Text = "Lumen Computing";
            this.Size = new Size(430, 320);
            this.StartPosition = FormStartPosition.CenterParent;
            // The fixed border, together with the disabled maximize and minimize boxes, stops
            // resizing that would break the absolute layout.
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.BackColor = Color.White;

            if (appIcon != null)
            {
                this.Icon = appIcon;
            }

            Label lblCompany = new Label
            {
                Text = "LUMEN COMPUTING",
                Font = new Font("Segoe UI", 15, FontStyle.Bold),
                ForeColor = Color.FromArgb(15, 45, 95),
                Location = new Point(25, 20),
                AutoSize = true
            };

            Label lblTitle = new Label
            {
                Text = "PC Configuration Viewer Utility v1.7",
                Font = new Font("Segoe UI", 9.5f),
                ForeColor = Color.FromArgb(40, 40, 40),
                Location = new Point(27, 52),
                AutoSize = true
            };

            // Uses a fixed 360 by 75 box instead of AutoSize, so the newline-separated lines wrap
            // and clip inside it; adding a line may cut off text.
            Label lblServices = new Label
            {
                Text = "• Laptop / PC / Printer Repair\n• Data Recovery\n• Software Issue\n• AMC Support",
                Font = new Font("Segoe UI", 9.5f),
                ForeColor = Color.FromArgb(40, 40, 40),
                Location = new Point(27, 85),
                Size = new Size(360, 75)
            };

            Label lblWebsiteLabel = new Label
            {
                Text = "Website:",
                Font = new Font("Segoe UI", 9.5f),
                Location = new Point(27, 170),
                AutoSize = true
            };

            // X of 85 sits just past the "Website:" label at X 27 on the same row, so lengthening
            // that label or enlarging the font can make them overlap.
            LinkLabel lnkWebsite = new LinkLabel
            {
                Text = "https://lumen-computing.example",
                Font = new Font("Segoe UI", 9.5f),
                Location = new Point(85, 170),
                AutoSize = true
            };
            // The displayed link text and the address passed to Process.Start are separate
            // literals, so both must change together.
            lnkWebsite.LinkClicked += delegate {
                // Any launch failure is swallowed, so the click silently does nothing and the
                // dialog stays open.
                try { System.Diagnostics.Process.Start("https://lumen-computing.example"); } catch {}
            };

            Label lblEmail = new Label
            {
                Text = "Support Email: support@lumen-computing.example",
                Font = new Font("Segoe UI", 9.5f),
                Location = new Point(27, 196),
                AutoSize = true
            };

            Label lblLegal = new Label
            {
                Text = "© 2026 Lumen Computing. All Rights Reserved.",
                Font = new Font("Segoe UI", 8.5f, FontStyle.Italic),
                ForeColor = Color.Gray,
                Location = new Point(27, 235),
                AutoSize = true
            };

            Button btnClose = new Button
            {
                Text = "OK",
                Font = new Font("Segoe UI", 9),
                Location = new Point(315, 232),
                Size = new Size(80, 28)
            };
            btnClose.Click += delegate { this.Close(); };

            this.Controls.AddRange(new Control[] { lblCompany, lblTitle, lblServices, lblWebsiteLabel, lnkWebsite, lblEmail, lblLegal, btnClose });
            // Pressing Enter triggers the OK button, which closes the form.
            this.AcceptButton = btnClose;
        }
    }
}
