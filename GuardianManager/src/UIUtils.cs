using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace GuardianManager
{
    /// <summary>
    /// Static helpers for WinForms layout: faking transparency by snapshotting the form,
    /// reparenting overlays, and drawing the page buttons for record lists.
    /// </summary>
    class UIUtils
    {
        /// <summary>
        /// uses the part of the form behind the control as the control's background image
        /// </summary>
        /// <param name="C"></param>
        /// <param name="f"></param>
        public static void MakeBgTransparent(Control C, Form f)
        {
            // The control is hidden and the queued paint is processed first so the snapshot shows
            // the form behind it, not the control itself.
            C.Visible = false;
            C.Refresh();
            Application.DoEvents();

            var screenRectangle = f.RectangleToScreen(f.ClientRectangle);
            // Offsets from the window's outer edge to its client area; control locations are
            // client-relative but DrawToBitmap captures the whole window including border and
            // title bar.
            int titleHeight = screenRectangle.Top - f.Top;
            int borderWidth = screenRectangle.Left - f.Left;

            Bitmap bmp = new Bitmap(f.Width, f.Height);
            f.DrawToBitmap(bmp, new Rectangle(0, 0, f.Width, f.Height));

            Bitmap image = new Bitmap(bmp);
            bmp.Dispose();

            // Clone throws if the control rectangle reaches past the form bitmap, so the control
            // must lie fully inside the form.
            bmp = image.Clone(new Rectangle(C.Location.X + borderWidth, C.Location.Y + titleHeight, C.Width, C.Height),
                image.PixelFormat);
            image.Dispose();

            C.BackgroundImage = bmp;
            C.ForeColor = Color.White;
            C.BackColor = Color.White;

            C.Visible = true;
        }

        /// <summary>
        /// puts a control over another control and  uses the coordinates of the bg form to set where control should be
        /// </summary>
        /// <param name="C"> control to be overlayed</param>
        /// <param name="parent"> control that's going to be on the bottom</param>
        /// <param name="f"> form with the controls</param>
        public static void MakeTransparentOverControl(Control C, Control parent, Form f, bool makeTransparentBG)
        {
            // this assumes parents of the control are the same form
            Point p = f.PointToScreen(C.Location);

            //take into account the point of the background control
            p = parent.PointToClient(p);

            //now we have the correct location to place the control
            C.Parent = parent;
            // The point was converted screen-to-client against the new parent, so the control
            // keeps its on-screen position after the reparent.
            C.Location = p;
            if(makeTransparentBG)
            {
                C.BackColor = Color.Transparent;
                C.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// Rebuilds the pager panel with a "&lt;" button, up to five page numbers and a "&gt;"
        /// button. Each button's Name holds the target page number, which the click handler is
        /// expected to read from the sender.
        /// </summary>
        public static void PopulatePager(int recordCount, int currentPage, int pageSize, EventHandler pageClick, Panel ppanel)
        {
            // Rounds up so a partial last page counts, e.g. 23 records at 10 per page gives 3
            // pages. A pageSize of 0 throws DivideByZeroException.
            var pageCount = (int)Math.Ceiling((recordCount / Convert.ToDecimal(pageSize)));
            var pages = new List<Page>();

            int startIndex, endIndex;
            var maxPagesToShow = 5;

            // With maxPagesToShow fixed at 5 the second condition needs currentPage below 1, so
            // startIndex starts at 1 here for any valid page.
            startIndex = currentPage > 1 && currentPage + maxPagesToShow - 1 < maxPagesToShow ? currentPage : 1;
            endIndex = pageCount > maxPagesToShow ? maxPagesToShow : pageCount;

            // special case pages
            if (currentPage > maxPagesToShow % 2) 
            {
                if(currentPage == 2)
                {
                    endIndex = maxPagesToShow;
                } else
                {
                    // Keeps two pages after the current one, e.g. page 7 gives endIndex 9.
                    endIndex = currentPage + 2;
                }
            } else
            {
                // Only reached on page 1, giving endIndex 5.
                endIndex = maxPagesToShow - currentPage + 1;
            }

            if ((endIndex - (maxPagesToShow - 1)) > startIndex)
            {
                // Slides the window so it ends at endIndex and holds five pages, e.g. endIndex 9
                // gives startIndex 5.
                startIndex = endIndex - (maxPagesToShow - 1);
            }

            if (endIndex > pageCount)
            {
                endIndex = pageCount;
                // Clamps to the last page and shifts the window back to keep five pages where
                // possible, e.g. 7 pages on page 7 shows 3 to 7; with fewer than 5 pages it starts
                // at 1.
                startIndex = ((endIndex - maxPagesToShow) + 1) > 0 ? (endIndex - maxPagesToShow) + 1 : 1;
            }

            // Add First Button and Previous Button
            if (currentPage == 1)
            {
                // The previous button still carries page 0 in Value, but it is disabled on the
                // first page so it cannot be clicked.
                pages.Add(new Page() { Text = "<", Value = (currentPage - 1).ToString(), Enabled = false });
            }
            else
            {
                pages.Add(new Page() { Text = "<", Value = (currentPage - 1).ToString(), Enabled = true });
            }

            //Add Pages

            for (var i = startIndex; i <= endIndex; i++)
            {
                pages.Add(new Page() { Text = i.ToString(), Value = i.ToString(), Selected = i == currentPage, Enabled = true });
            }

            //Add Next Button and Last Button
            if (currentPage >= pageCount)
            {
                // Also when recordCount is 0: pageCount is then 0 and there is no next page.
                pages.Add(new Page() { Text = ">", Value = (currentPage + 1).ToString(), Enabled = false});
            }
            else
            {
                pages.Add(new Page() { Text = ">", Value = (currentPage + 1).ToString(), Enabled = true });
            }

            ppanel.Controls.Clear();


            // Each button takes a 40-pixel slot (30-pixel button plus gap), so the row is centred
            // by halving the leftover panel width; a row wider than the panel gives a negative
            // start.
            var width = (int)(pages.Count * 40);
            var startLocx = ((ppanel.Size.Width - width) / 2);
            int count = 0;
            // add the buttons to this row



            foreach (var page in pages)
            {
                //add pager buttons
                Button button = new Button
                {
                    Location = new Point((40 * count) + startLocx, 5),
                    Size = new Size(30, 30),
                    Font = new Font("Microsoft Sans Serif", 8, FontStyle.Bold),
                    Name = page.Value,
                    Text = page.Text,
                    TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
                    AutoSize = true,
                    Enabled = page.Enabled,
                };

                // Every button gets the same handler; the handler tells buttons apart by Name.
                button.Click += new EventHandler(pageClick.Invoke);

                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
                if (page.Selected)
                {
                    button.BackColor = Color.FromArgb(3, 88, 205);
                    button.ForeColor = Color.White;
                }
                else
                {
                    button.BackColor = Color.Transparent;
                    button.ForeColor = Color.FromArgb(136, 150, 170);
                }

                ppanel.Controls.Add(button);
                count++;
            }
        }
    }

    /// <summary>
    /// One pager entry: Text is the caption and Value the page number it navigates to.
    /// </summary>
    public class Page
    {
        public string Text { get; set; }
        public string Value { get; set; }
        public bool Selected { get; set; }
        public bool Enabled { get; set; }
    }

}
