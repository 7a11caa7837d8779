/*
 * Windows Forms screen that starts a sales order: the user picks a customer, by number or through
 * the search dialog, and a register from the combo box, then opens the position-entry dialog. On
 * load, InitNewAuftrag clears the customer and register, creates a fresh VKAuftrag and fills the
 * combo with register codes from the master-data service. LesenKunde (run on validation) and the
 * search button set oKunde, and the combo's selection change sets oRegister. SetButtonState
 * enables the add button only while both are set. When the position dialog returns OK, the form
 * resets for the next order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Pocket.RALNONO.Radix;
using Pocket.RALNONO.Radix.StammdatenNS;
using Pocket.RALNONO.Radix.VerkaufNS;
using ServiceResult = Pocket.RALNONO.Radix.StammdatenNS.ServiceResult;

namespace PocketRalbeToPDA
{
    public class fAuftrageingeben : Form
    {
        private Label label1;
        private TextBox laInfo;
        private Button btBeenden;
        private TextBox edKunde;
        private Button btSuchen;
        private Button btAddPosition;
        private TextBox laKundeBez;
        private Label label2;
        private ComboBox cbRegister;

        /// <summary>
        /// oKunde and oRegister together decide whether a position may be added; each handler that
        /// changes either one ends by calling SetButtonState.
        /// </summary>
        private Kunde oKunde;
        private VKAuftrag oAuftrag;
        private Register oRegister;
        /// <summary>
        /// Full list returned by the service, including entries left out of the combo;
        /// cbRegister_SelectedIndexChanged looks registers up here by trimmed code.
        /// </summary>
        private Register[] liRegister;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.laInfo = new TextBox();
            this.btBeenden = new Button();
            this.edKunde = new TextBox();
            this.btSuchen = new Button();
            this.btAddPosition = new Button();
            this.laKundeBez = new TextBox();
            this.label2 = new Label();
            this.cbRegister = new ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 18);
            this.label1.Text = "Cliente";
            // 
            // laInfo
            // 
            this.laInfo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.laInfo.BackColor = SystemColors.Info;
            this.laInfo.ForeColor = Color.FromArgb(192, 0, 0);
            this.laInfo.Location = new Point(4, 429);
            this.laInfo.Name = "laInfo";
            this.laInfo.ReadOnly = true;
            this.laInfo.Size = new Size(631, 23);
            this.laInfo.TabIndex = 3;
            this.laInfo.TabStop = false;
            // 
            // btBeenden
            // 
            this.btBeenden.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.btBeenden.Location = new Point(4, 384);
            this.btBeenden.Name = "btBeenden";
            this.btBeenden.Size = new Size(631, 39);
            this.btBeenden.TabIndex = 5;
            this.btBeenden.Text = "Terminare";
            this.btBeenden.Click += new EventHandler(this.btBeenden_Click);
            // 
            // edKunde
            // 
            this.edKunde.AcceptsReturn = true;
            this.edKunde.AcceptsTab = true;
            this.edKunde.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.edKunde.Location = new Point(70, 3);
            this.edKunde.Name = "edKunde";
            this.edKunde.Size = new Size(490, 23);
            this.edKunde.TabIndex = 0;
            this.edKunde.KeyPress += new KeyPressEventHandler(this.edKunde_KeyPress);
            this.edKunde.Validating += new System.ComponentModel.CancelEventHandler(this.edKunde_Validating);
            // 
            // btSuchen
            // 
            this.btSuchen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btSuchen.Location = new Point(566, 3);
            this.btSuchen.Name = "btSuchen";
            this.btSuchen.Size = new Size(69, 23);
            this.btSuchen.TabIndex = 7;
            this.btSuchen.Text = "Cerca";
            this.btSuchen.Click += new EventHandler(this.btSuchen_Click);
            // 
            // btAddPosition
            // 
            this.btAddPosition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btAddPosition.Location = new Point(4, 83);
            this.btAddPosition.Name = "btAddPosition";
            this.btAddPosition.Size = new Size(631, 37);
            this.btAddPosition.TabIndex = 98;
            this.btAddPosition.Text = "Aggiungi positione";
            this.btAddPosition.Click += new EventHandler(this.btAddPosition_Click);
            // 
            // laKundeBez
            // 
            this.laKundeBez.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.laKundeBez.BackColor = SystemColors.Info;
            this.laKundeBez.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.laKundeBez.Location = new Point(70, 29);
            this.laKundeBez.Name = "laKundeBez";
            this.laKundeBez.ReadOnly = true;
            this.laKundeBez.Size = new Size(565, 19);
            this.laKundeBez.TabIndex = 88;
            this.laKundeBez.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new Point(4, 59);
            this.label2.Name = "label2";
            this.label2.Size = new Size(59, 18);
            this.label2.Text = "Registro";
            // 
            // cbRegister
            // 
            this.cbRegister.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbRegister.Location = new Point(70, 54);
            this.cbRegister.Name = "cbRegister";
            this.cbRegister.Size = new Size(565, 23);
            this.cbRegister.TabIndex = 116;
            this.cbRegister.SelectedIndexChanged += new EventHandler(this.cbRegister_SelectedIndexChanged);
            // 
            // fAuftrageingeben
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.ControlBox = false;
            this.Controls.Add(this.cbRegister);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btAddPosition);
            this.Controls.Add(this.laKundeBez);
            this.Controls.Add(this.btSuchen);
            this.Controls.Add(this.edKunde);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.btBeenden);
            this.Name = "fAuftrageingeben";
            this.Text = "Creazione ordine";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.fAuftrageingeben_Load);
            this.ResumeLayout(false);
        }

        public fAuftrageingeben()
        {
            InitializeComponent();
        }
        private void fAuftrageingeben_Load(object sender, EventArgs e)
        {
            InitNewAuftrag();

            label1.Text = PocketRalbeToTechnikText.Customer;
            btSuchen.Text = PocketRalbeToTechnikText.Search;
            btAddPosition.Text = PocketRalbeToTechnikText.AddPosition;
            label2.Text = PocketRalbeToTechnikText.Register;
            btBeenden.Text = ACSText.Close;
            this.Text = PocketRalbeToTechnikText.OrderCreation;
        }
        private void InitNewAuftrag()
        {
            edKunde.Text = "";
            laKundeBez.Text = "";
            oKunde = null;
            oRegister = null;

            oAuftrag = new VKAuftrag();

            // Clearing first stops repeated calls after each finished order from adding the codes
            // twice.
            cbRegister.Items.Clear();
            ServiceResult eRet = StammdatenProxy.Try(
                (oService) => oService.GetRegisterList("", Registerart.Verkauf, true, out liRegister));
            if (eRet.ResultOK)
            {
                // Only registers with Reginaktiv equal to 0 are listed, sorted by Regkode, so the
                // first item is the lowest code.
                foreach (Register oReg in
                    liRegister.Where(q => q.Reginaktiv == 0).OrderBy(q => q.Regkode))
                {
                    cbRegister.Items.Add(oReg.Regkode.Trim());
                }
            }

            // Setting SelectedIndex raises SelectedIndexChanged, which sets oRegister from the
            // first code; with an empty list oRegister stays null.
            if (cbRegister.Items.Count > 0)
                cbRegister.SelectedIndex = 0;

            edKunde.Focus();
            laInfo.Text = PocketRalbeToTechnikText.InsertCustomer;
        }
        private void edKunde_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            LesenKunde();
        }
        private void SetButtonState()
        {
            btAddPosition.Enabled = oKunde != null && oRegister != null;
        }
        private void LesenKunde()
        {
            if (string.IsNullOrEmpty(edKunde.Text))
            {
                oKunde = null;
                laKundeBez.Text = "";
                SetButtonState();
                return;
            }

            // Convert.ToInt32 is only a check that the text is an integer: "12a" throws
            // FormatException and "99999999999" throws OverflowException, and both clear the
            // field.
            try
            {
                Convert.ToInt32(edKunde.Text);
            }
            catch
            {
                edKunde.Text = "";
                oKunde = null;
                laKundeBez.Text = "";
                SetButtonState();
                return;
            }

            // The lookup still passes the original text, not the parsed number.
            ServiceResult eRet = StammdatenProxy.Try(
                (oService) => oService.GetKundeFromNummer(edKunde.Text, "", out oKunde));
            // A failed lookup clears the entry and returns focus so the user can type again.
            if (!eRet.ResultOK)
            {
                edKunde.Text = "";
                laKundeBez.Text = "";
                oKunde = null;
                edKunde.Focus();
            }
            else
            {
                laKundeBez.Text = oKunde.Bezeichnung;
                cbRegister.Focus();
                laInfo.Text = PocketRalbeToTechnikText.SelectRegister;
            }
            SetButtonState();
        }
        private void btBeenden_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btAddPosition_Click(object sender, EventArgs e)
        {
            if (oKunde == null)
            {
                MessageBox.Show(PocketRalbeToTechnikText.InsertCustomer);
                return;
            }

            if (oRegister == null)
            {
                MessageBox.Show(PocketRalbeToTechnikText.SelectRegister);
                return;
            }

            // The order's fields are written on each click, so an order kept after a cancelled
            // dialog gets the current customer and register.
            oAuftrag.Kunid = oKunde.Kunid;
            oAuftrag.Dokdatum = DateTime.MinValue;
            oAuftrag.Registerkode = oRegister.Regkode.Trim();

            fAuftragsbewegungeingeben oFormArtikel =
                new fAuftragsbewegungeingeben(oAuftrag, oRegister, oKunde.Bezeichnung);
            // Only an OK result starts a new order; any other result keeps oAuftrag and the
            // current selections.
            if (oFormArtikel.ShowDialog() == DialogResult.OK)
            {
                this.InitNewAuftrag();
            }
            oFormArtikel.Dispose();
        }
        private void btSuchen_Click(object sender, EventArgs e)
        {
            // The search result replaces oKunde even when it is null; the text fields change only
            // when a customer comes back.
            oKunde = fKunden.OpenKundenSearch();
            if (oKunde != null)
            {
                edKunde.Text = oKunde.Kundenummer.ToString();
                laKundeBez.Text = oKunde.Bezeichnung;
                cbRegister.Focus();
                laInfo.Text = PocketRalbeToTechnikText.SelectRegister;
            }
            SetButtonState();
        }
        private void edKunde_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Moving focus on Enter makes edKunde raise Validating, which runs LesenKunde.
            if (e.KeyChar == '\r')
                cbRegister.Focus();
        }
        private void cbRegister_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text is matched against trimmed codes; with no match, oRegister stays null
            // and the add button is disabled.
            oRegister = null;
            foreach (Register oR in liRegister)
            {
                if (oR.Regkode.Trim() == cbRegister.Text)
                {
                    oRegister = oR;
                    break;
                }
            }
            SetButtonState();
        }
    }
}
