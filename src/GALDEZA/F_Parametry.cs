/*
 * Shows the conversion settings dialog and moves its values between the controls and global app
 * settings through one FormSettingStore. Load reads each key with a default and selects the
 * matching combo item. The Zapisz button writes every value back and closes the form.
 */
namespace GALDEZA
{
    using System;
    using System.Windows.Forms;
    using lanroVio;

    public partial class F_Parametry : Form
    {
        FormSettingStore frmSettings;

        public F_Parametry()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that this.Name is already "F_Parametry" when the
            // store is created.
            frmSettings = new FormSettingStore(this.Name);
        }

        private void F_Parametry_Load(object sender, EventArgs e)
        {
            int tempValue;
            // A missing or non-numeric value leaves tempValue at 0, which selects "brak".
            int.TryParse(frmSettings.GetGlobalAppSettingValue("FormatAdresu", "0"), out tempValue);
            cbFormatAdresu.SelectedIndex = tempValue;

            string separator = frmSettings.GetGlobalAppSettingValue("SeparatorAdresu", "spacja");
            // FindString matches by prefix, so "," selects item 1. With no match it returns -1 and
            // nothing is selected.
            cbSeparatorAdresu.SelectedIndex = cbSeparatorAdresu.FindString(separator);

            string symbol = frmSettings.GetGlobalAppSettingValue("SymbolRejestru", "Z1");
            cbSymbolRejestru.SelectedIndex = cbSymbolRejestru.FindString(symbol);

            string typ = frmSettings.GetGlobalAppSettingValue("TypRejestru", "51");
            cbTypRejestru.SelectedIndex = cbTypRejestru.FindString(typ);

            tbDomStawkaVAT.Text = frmSettings.GetGlobalAppSettingValue("DomyslnaStawka", "23");
            tbDomyslnyKraj.Text = frmSettings.GetGlobalAppSettingValue("DomyslnyKraj", "Polska");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            frmSettings.SetGlobalAppSettingValue("FormatAdresu", cbFormatAdresu.SelectedIndex.ToString());
            frmSettings.SetGlobalAppSettingValue("SeparatorAdresu", cbSeparatorAdresu.Text);
            // Only the two-character code is stored, e.g. "Z1" from "Z1 - 100% - ...", which Load
            // finds again by prefix.
            frmSettings.SetGlobalAppSettingValue("SymbolRejestru", cbSymbolRejestru.Text.Length>2? cbSymbolRejestru.Text.Substring(0, 2):string.Empty);
            frmSettings.SetGlobalAppSettingValue("TypRejestru", cbTypRejestru.Text.Length > 2 ? cbTypRejestru.Text.Substring(0, 2) : string.Empty);
            frmSettings.SetGlobalAppSettingValue("DomyslnaStawka", tbDomStawkaVAT.Text);
            frmSettings.SetGlobalAppSettingValue("DomyslnyKraj", tbDomyslnyKraj.Text);
            Close();
        }
    }
}
