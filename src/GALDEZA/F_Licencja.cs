namespace GALDEZA
{
    using System;
    using System.Windows.Forms;
    using lanroVio;

    public partial class F_Licencja : Form
    {
        // The settings INI that F_Main reads the licence number from.
        string iniFile;

        public F_Licencja(string iniFile)
        {
            InitializeComponent();
            this.iniFile = iniFile;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            INIFile.WriteValue("Rejestracja", "Numer", tbNumer.Text, iniFile);
            DialogResult = DialogResult.OK;
        }
    }
}
