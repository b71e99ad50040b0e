/*
 * Dialog that shows a parameter's Question as its prompt and returns the typed text through
 * ParameterValue.
 */
using System.Windows.Forms;

namespace DBManager
{
    public partial class frmParametros : Form
    {
        public frmParametros(DbParameter par)
        {
            InitializeComponent();
            mioLabel1.Text = par.Question;
        }

        public string ParameterValue
        {
            get
            {
                return mioTextBox1.Text;
            }
        }
    }
}
