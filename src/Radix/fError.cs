/*
 * Shows an error message in a maximized read-only dialog, with an optional details text the user
 * can toggle. The constructor fills the captions from ACSText, falling back to English text when
 * those are null. It hides the details box and shows the Details button only when there is details
 * text. Closing returns OK.
 */
using System;
using System.Windows.Forms;
using PocketRalbeToPDA;

namespace Pocket.RALNONO.Radix
{
    public class fError : Form
    {
        private TextBox edFehler;
        private TextBox edDetails;
        private Button btDetails;
        private Button btClose;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Passes empty details, so the Details button stays hidden.
        /// </summary>
        public fError(string inMessage)
            : this(inMessage, "", null)
        {
        }

        public fError(string inError, string inDetails, string inCaption)
        {
            InitializeComponent();
            Text = string.IsNullOrEmpty(inCaption) ? (ACSText.ErrorMessage ?? "Error") : inCaption;
            edFehler.Text = inError;
            edDetails.Text = inDetails;
            edDetails.Visible = false;
            btDetails.Text = ACSText.ErrorDetails ?? "Details";
            btDetails.Visible = !string.IsNullOrEmpty(inDetails);
            btClose.Text = ACSText.Exit ?? "Exit";
        }

        private void btDetails_Click(object sender, EventArgs e)
        {
            edDetails.Visible = !edDetails.Visible;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            // Set before Close so the ShowDialog caller receives OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.edFehler = new TextBox();
            this.edDetails = new TextBox();
            this.btDetails = new Button();
            this.btClose = new Button();
            this.SuspendLayout();
            // 
            // edFehler
            // 
            this.edFehler.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edFehler.BackColor = System.Drawing.SystemColors.Info;
            this.edFehler.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.edFehler.Location = new System.Drawing.Point(3, 3);
            this.edFehler.Multiline = true;
            this.edFehler.Name = "edFehler";
            this.edFehler.ReadOnly = true;
            this.edFehler.ScrollBars = ScrollBars.Vertical;
            this.edFehler.Size = new System.Drawing.Size(632, 120);
            this.edFehler.TabIndex = 0;
            this.edFehler.TabStop = false;
            // 
            // btDetails
            // 
            this.btDetails.Location = new System.Drawing.Point(3, 129);
            this.btDetails.Name = "btDetails";
            this.btDetails.Size = new System.Drawing.Size(200, 35);
            this.btDetails.TabIndex = 2;
            this.btDetails.Click += new EventHandler(this.btDetails_Click);
            // 
            // btClose
            // 
            this.btClose.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btClose.Location = new System.Drawing.Point(209, 129);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(426, 35);
            this.btClose.TabIndex = 1;
            this.btClose.Click += new EventHandler(this.btClose_Click);
            // 
            // edDetails
            // 
            this.edDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.edDetails.Location = new System.Drawing.Point(3, 170);
            this.edDetails.Multiline = true;
            this.edDetails.Name = "edDetails";
            this.edDetails.ReadOnly = true;
            this.edDetails.ScrollBars = ScrollBars.Vertical;
            this.edDetails.Size = new System.Drawing.Size(632, 282);
            this.edDetails.TabIndex = 3;
            this.edDetails.TabStop = false;
            // 
            // fError
            // 
            this.AcceptButton = this.btClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.edDetails);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btDetails);
            this.Controls.Add(this.edFehler);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fError";
            this.Text = "Errore";
            this.WindowState = FormWindowState.Maximized;
            this.ResumeLayout(false);
        }
    }
}
