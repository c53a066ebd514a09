namespace GALDEZA
{
    using System.Windows.Forms;

    public partial class F_About : Form
    {
        public F_About()
        {
            InitializeComponent();
            lblWersja.Text += Application.ProductVersion;
        }
    }
}
