using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;

namespace Core
{
    /// <summary>
    /// a textbox that has a button embedded at the right end
    /// </summary>
    [DebuggerStepThrough()]
    [ToolboxBitmap(typeof(TextBox))]
    public class ButtonTextBox : TextBox
    {
        /// <summary>
        /// the default win32 API for setting free space left and right of a
        /// single-line textbox
        /// </summary>
        private const int EM_SETMARGINS = 211;

        /// <summary>
        /// see EM_SETMARGINS
        /// </summary>
        private const int EC_RIGHTMARGIN = 2;

        /// <summary>
        /// see EM_SETMARGINS
        /// </summary>
        private const int EC_LEFTMARGIN = 1;

        /// <summary>
        /// the width of our embedded button in pixels.
        /// </summary>
        private const int BUTTON_WIDTH = 25;

        /// <summary>
        /// the embedded search-button
        /// </summary>
        private readonly Button _searchButton;

        /// <summary>
        /// the embedded clear-button
        /// </summary>
        private readonly Button _clearButton;

        /// <summary>
        /// Event handler when embedded button is clicked
        /// subscribed to the _searchButton.Click Event.
        /// </summary>
        public event EventHandler ButtonClick
        {
            // Handlers are attached straight to the search button, so their sender is that button,
            // and they run alongside SearchButton_Click.
            add { _searchButton.Click += value; }
            remove { _searchButton.Click -= value; }
        }

        /// <summary>
        /// Image for the search(embedded) button
        /// </summary>
        public Image SearchButtonImage
        {
            get { return _searchButton.Image; }
            set { _searchButton.Image = value; }
        }

        /// <summary>
        /// Image for the cancel(embedded) button
        /// </summary>
        public Image ClearButtonImage
        {
            get { return _clearButton.Image; }
            set { _clearButton.Image = value; }
        }

        /// <summary>
        /// WINAPI SendMessage
        /// </summary>
        /// <param name="hWnd">Window Handle</param>
        /// <param name="msg">Message</param>
        /// <param name="wp">Word Parameter</param>
        /// <param name="lp">Long(int) Parameter</param>
        /// <returns>Message Dependend Result Ptr</returns>
        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        /// <summary>
        /// CTOR
        /// </summary>
        public ButtonTextBox()
        {
            _searchButton = new Button()
            {
                Width = BUTTON_WIDTH,
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Default,
                TabStop = false,
            };
            _searchButton.FlatAppearance.BorderSize = 0;
            _searchButton.Click += SearchButton_Click;
            // Resizing a button reruns the layout, so the text margins follow its width.
            _searchButton.SizeChanged += (o, e) => OnResize(e);

            // Text is still empty here, so the clear button starts hidden.
            _clearButton = new Button()
            {
                Width = BUTTON_WIDTH,
                FlatStyle = FlatStyle.Flat,
                Cursor = Cursors.Default,
                TabStop = false,
                Visible = TextLength > 0
            };
            _clearButton.FlatAppearance.BorderSize = 0;
            _clearButton.Click += ClearButton_Click;
            _clearButton.SizeChanged += (o, e) => OnResize(e);

            //add the button to the textboxes control collection
            //in order to make tabbing and docking right
            Controls.Add(_searchButton);
            Controls.Add(_clearButton);
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            Focus();
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Setting Text raises OnTextChanged, which hides the clear button.
            Text = string.Empty;
            Focus();
        }

        /// <summary>
        /// Repaint the buttons and reset the Textboxes left and right margins
        /// </summary>
        /// <param name="e">Event Arguments</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            //size and place the button within the client area
            _searchButton.Size = new Size(_searchButton.Width, ClientSize.Height + 2);
            // The button is two pixels taller than the client area and placed at -1, so it covers
            // the full height with a pixel to spare at top and bottom. A 20-px client height gives
            // a 22-px button.
            _searchButton.Location = new Point(0, -1);

            _clearButton.Size = new Size(_clearButton.Width, ClientSize.Height + 2);
            // Right-aligned: a 200-px client width puts the clear button at x 175.
            _clearButton.Location = new Point(ClientSize.Width - _clearButton.Width, -1);

            // adjust the textboxes text area width to insert free space between button and text
            SendMessage(Handle, EM_SETMARGINS, (IntPtr)EC_LEFTMARGIN, (IntPtr)_searchButton.Width);
            // EM_SETMARGINS reads the left margin from the low word of lParam and the right margin
            // from the high word, hence the shift: 25 << 16 = 1638400. wParam selects which margin
            // each call sets. Reading Handle here creates the window if it does not exist yet.
            SendMessage(Handle, EM_SETMARGINS, (IntPtr)EC_RIGHTMARGIN, (IntPtr)(_clearButton.Width << 16));
        }

        /// <summary>
        /// Hides the clear-button if no text is present
        /// </summary>
        /// <param name="e">Event Arguments</param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Also runs when the clear button empties the text.
            _clearButton.Visible = TextLength > 0;
        }
    }
}
