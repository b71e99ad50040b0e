/*
 * Tests a typed SQL Server login by opening and closing one connection with it. On success it
 * passes a new SQLManager for that connection string to LoginSuccess and closes the form. A failed
 * open only shows the error.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using DBManager.Classes;

namespace DBManager
{
    public delegate void OnLoginSucess(SQLManager SQL);

    public partial class frmLogin : Form
    {
        public event OnLoginSucess LoginSuccess;

        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // SQL Server login with the typed user and password.
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.DataSource = txtServidor.Text;
            csb.InitialCatalog = txtBaseDados.Text;
            csb.UserID = txtUtilizador.Text;
            csb.Password = txtPassword.Text;
            try
            {
                using (SqlConnection con = new SqlConnection(csb.ConnectionString))
                    con.Open();
            }
            catch (Exception ex)
            {
                // The form stays open for another try.
                Msg.ShowError(ex.Message);
                return;
            }
            // With no subscriber, the login is still tested, but nothing receives the manager.
            if (LoginSuccess != null)
                LoginSuccess(new SQLManager(csb.ConnectionString));
            Close();
        }
    }
}
