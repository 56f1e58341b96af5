/*
 * Settings dialog over the registry values that FormOpticonBarcode.GetRegistry and SetRegistry
 * read and write. Load fills the controls from the registry, and OK writes every control back
 * before closing. Reset to default changes only the controls, so OK is still needed to store the
 * cleared values. The layout is built in code: Place positions and sizes each control and adds it
 * to the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpticonBarcodeScan
{
    /// <summary>
    /// The seven format values of OpticonBarCode.SetFormat: prefix, suffix, substitution,
    /// replacement, Enter, Tab and the length filter. Read from the registry on load and written
    /// back only by OK, as M360Scan's dialog does.
    /// </summary>
    public class FormSettings : Form
    {
        private TextBox PrefixTextBox = new TextBox();
        private TextBox SuffixTextBox = new TextBox();
        private TextBox RegexSubstTextBox = new TextBox();
        private TextBox ReplaceWithTextBox = new TextBox();
        private CheckBox AppendEnterCheckBox = new CheckBox();
        private CheckBox AppendTABCheckBox = new CheckBox();
        /// <summary>
        /// None, keep the first N or keep the last N characters: the two filter shapes
        /// OpticonBarCode applies, "^.{0,N}" and ".{0,N}$".
        /// </summary>
        private ComboBox RegexFilterComboBox = new ComboBox();
        /// <summary>
        /// Range 0 to 99. Its value is used only with Keep first or Keep last, because the None
        /// filter has no N to replace. A count of 0 gives "^.{0,0}".
        /// </summary>
        private NumericUpDown FilterCountUpDown = new NumericUpDown();
        private Button OkBtn = new Button();
        private Button CancelBtn = new Button();
        private Button DefaultBtn = new Button();

        public FormSettings()
        {
            InitializeComponent();
        }

        private void FormSettings_Load(object sender, EventArgs e)
        {
            PrefixTextBox.Text = FormOpticonBarcode.GetRegistry(FormOpticonBarcode.NamePrefix);
            SuffixTextBox.Text = FormOpticonBarcode.GetRegistry(FormOpticonBarcode.NameSuffix);
            RegexSubstTextBox.Text = FormOpticonBarcode.GetRegistry(FormOpticonBarcode.NameRegexSubst);
            ReplaceWithTextBox.Text = FormOpticonBarcode.GetRegistry(FormOpticonBarcode.NameReplaceWith);
            // ToUpper makes "true" and "TRUE" read as checked as well. Any other text, including
            // empty, reads as unchecked.
            AppendEnterCheckBox.Checked = FormOpticonBarcode.GetRegistry(FormOpticonBarcode.NameAddEnter).ToUpper() == "TRUE";
            AppendTABCheckBox.Checked = FormOpticonBarcode.GetRegistry(FormOpticonBarcode.NameAddTab).ToUpper() == "TRUE";

            string filter = FormOpticonBarcode.GetRegistry(FormOpticonBarcode.NameRegexFilter);
            // Index 1 is Keep first and index 2 is Keep last. This order must match both the Items
            // list in InitializeComponent and the filters array in OkBtn_Click.
            RegexFilterComboBox.SelectedIndex = (filter.IndexOf("^.") != -1) ? 1 : (filter.IndexOf("$") != -1) ? 2 : 0;
            if (RegexFilterComboBox.SelectedIndex != 0)
            {
                // ".{0,12}$" split on ',' and '}' gives ".{0", "12", "$", so index 1 holds the
                // count. With None, the count box keeps its current value.
                FilterCountUpDown.Value = Convert.ToInt16(filter.Split(new char[] { ',', '}' })[1]);
            }
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            FormOpticonBarcode.SetRegistry(FormOpticonBarcode.NamePrefix, PrefixTextBox.Text);
            FormOpticonBarcode.SetRegistry(FormOpticonBarcode.NameSuffix, SuffixTextBox.Text);
            FormOpticonBarcode.SetRegistry(FormOpticonBarcode.NameRegexSubst, RegexSubstTextBox.Text);
            FormOpticonBarcode.SetRegistry(FormOpticonBarcode.NameReplaceWith, ReplaceWithTextBox.Text);
            // "True"/"False": SetFormat tests for "True" exactly.
            FormOpticonBarcode.SetRegistry(FormOpticonBarcode.NameAddEnter, AppendEnterCheckBox.Checked ? "True" : "False");
            FormOpticonBarcode.SetRegistry(FormOpticonBarcode.NameAddTab, AppendTABCheckBox.Checked ? "True" : "False");
            // The array is indexed by the combo's selection. Keep last with a count of 5 becomes
            // ".{0,5}$". None's empty string has no N, so it is stored empty.
            string[] filters = { "", "^.{0,N}", ".{0,N}$" };
            FormOpticonBarcode.SetRegistry(FormOpticonBarcode.NameRegexFilter,
                filters[RegexFilterComboBox.SelectedIndex].Replace("N", FilterCountUpDown.Value.ToString()));
            Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DefaultBtn_Click(object sender, EventArgs e)
        {
            PrefixTextBox.Text = "";
            SuffixTextBox.Text = "";
            RegexSubstTextBox.Text = "";
            ReplaceWithTextBox.Text = "";
            AppendEnterCheckBox.Checked = false;
            AppendTABCheckBox.Checked = false;
            // The count box is left unchanged, because None ignores it.
            RegexFilterComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// An empty text leaves the control's own Text untouched, which is why text boxes, the
        /// combo and the count box are passed "". Every control gets a height of 33.
        /// </summary>
        private void Place(Control c, string text, int x, int y, int width)
        {
            if (text != "")
            {
                c.Text = text;
            }
            c.Location = new Point(x, y);
            c.Size = new Size(width, 33);
            Controls.Add(c);
        }

        /// <summary>
        /// The labels are not kept in fields, since nothing changes them after layout.
        /// </summary>
        private void InitializeComponent()
        {
            Place(new Label(), "Prefix", 20, 23, 110);
            Place(PrefixTextBox, "", 130, 20, 180);
            Place(new Label(), "Suffix", 20, 68, 110);
            Place(SuffixTextBox, "", 130, 65, 180);
            Place(AppendEnterCheckBox, "Append Enter", 340, 20, 180);
            Place(AppendTABCheckBox, "Append TAB", 340, 65, 180);
            Place(new Label(), "Filter", 20, 118, 110);
            RegexFilterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            RegexFilterComboBox.Items.AddRange(new object[] { "None", "Keep first", "Keep last" });
            Place(RegexFilterComboBox, "", 130, 115, 180);
            FilterCountUpDown.Minimum = 0;
            FilterCountUpDown.Maximum = 99;
            Place(FilterCountUpDown, "", 340, 115, 80);
            Place(new Label(), "Regex Substitution", 20, 168, 205);
            Place(RegexSubstTextBox, "", 230, 165, 290);
            Place(new Label(), "Replace With", 20, 213, 205);
            Place(ReplaceWithTextBox, "", 230, 210, 290);
            Place(DefaultBtn, "Reset to default", 20, 270, 200);
            Place(OkBtn, "OK", 240, 270, 130);
            Place(CancelBtn, "Cancel", 385, 270, 135);
            DefaultBtn.Click += new EventHandler(DefaultBtn_Click);
            OkBtn.Click += new EventHandler(OkBtn_Click);
            CancelBtn.Click += new EventHandler(CancelBtn_Click);

            this.ClientSize = new Size(540, 320);
            this.Font = new Font("Calibri", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Keyboard Wedge Configuration";
            this.Load += new EventHandler(FormSettings_Load);
        }
    }
}
