/*
 * Dialog that collects text-parsing settings for a new map: a stop-word set, a stemmer, the
 * longest n-gram and the least n-gram frequency. Each combo box lists descriptions, and GenSwSet
 * and StemmerType turn the chosen index into the type name kept at that index in a parallel array.
 */
namespace DocAtlasControl {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using NetDocAtlasLib;

    /// <summary>
    /// Asked before a map is parsed from text. The lists show descriptions; the type names at the
    /// same index go to the library.
    /// </summary>
    public class frmParserParams : System.Windows.Forms.Form {
        /// <summary>
        /// Each name array must match its description array in length and order, since one's
        /// SelectedIndex indexes the other.
        /// </summary>
        private static readonly string[] SwSetTypeNmV = { "Standard", "Empty" };
        private static readonly string[] SwSetTypeDNmV = { "Standard stop-word-list", "Empty stop-word-list" };
        private static readonly string[] StemmerTypeNmV = { "Porter", "None" };
        private static readonly string[] StemmerTypeDNmV = { "Porter stemmer (English)", "No stemming" };

        public frmParserParams() {
            InitializeComponent();
            cbSwSetType.Items.AddRange(SwSetTypeDNmV);
            // Selecting the first entry keeps SelectedIndex valid for GenSwSet and StemmerType
            // before any user choice.
            cbSwSetType.SelectedIndex = 0;
            cbStemmerType.Items.AddRange(StemmerTypeDNmV);
            cbStemmerType.SelectedIndex = 0;
        }

        /// <summary>
        /// Makes the chosen stop-word set in the library and returns its id.
        /// </summary>
        public int GenSwSet() {
            return DocAtlasLib.GenSwSet(SwSetTypeNmV[cbSwSetType.SelectedIndex]);
        }
        public string StemmerType {
            get { return StemmerTypeNmV[cbStemmerType.SelectedIndex]; }
        }
        public int MxNGramLen {
            // The box limits this to 1 through 10 with 3 preselected; the decimal is cast to int.
            get { return (int)nudMxNGramLen.Value; }
        }
        public int MnNGramFq {
            get { return (int)nudMnNGramFq.Value; }
        }

        private ComboBox cbSwSetType;
        private ComboBox cbStemmerType;
        private NumericUpDown nudMxNGramLen;
        private NumericUpDown nudMnNGramFq;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// One row a setting: a label on the left, its box on the right, the buttons below.
        /// </summary>
        private void InitializeComponent() {
            this.cbSwSetType = new ComboBox();
            this.cbStemmerType = new ComboBox();
            this.nudMxNGramLen = new NumericUpDown();
            this.nudMnNGramFq = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            string[] LabelTextV = { "Stop words:", "Stemmer:", "Longest n-gram:", "Least n-gram frequency:" };
            Control[] BoxV = { cbSwSetType, cbStemmerType, nudMxNGramLen, nudMnNGramFq };
            for (int RowN = 0; RowN < BoxV.Length; RowN++) {
                Label lblRow = new Label();
                lblRow.AutoSize = true;
                lblRow.Location = new Point(12, 17 + 30 * RowN);
                lblRow.Text = LabelTextV[RowN];
                this.Controls.Add(lblRow);
                BoxV[RowN].Location = new Point(150, 14 + 30 * RowN);
                BoxV[RowN].Size = new Size(180, 21);
                BoxV[RowN].TabIndex = RowN;
                this.Controls.Add(BoxV[RowN]);
            }
            this.cbSwSetType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSwSetType.Name = "cbSwSetType";
            this.cbStemmerType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStemmerType.Name = "cbStemmerType";
            this.nudMxNGramLen.Minimum = new decimal(1);
            this.nudMxNGramLen.Maximum = new decimal(10);
            this.nudMxNGramLen.Value = new decimal(3);
            this.nudMxNGramLen.Name = "nudMxNGramLen";
            this.nudMnNGramFq.Minimum = new decimal(1);
            this.nudMnNGramFq.Maximum = new decimal(1000);
            this.nudMnNGramFq.Value = new decimal(5);
            this.nudMnNGramFq.Name = "nudMnNGramFq";
            // btnOK
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(174, 136);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            // btnCancel
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(255, 136);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            // frmParserParams
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(344, 171);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParserParams";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Parser Parameters";
        }
    }
}
