/*
 * Runs the main window of a database tool. After a splash screen and a login dialog, it lets the
 * user run SQL update scripts (one file, or the newer scripts in a folder), back up the database
 * to a file with optional zipping and FTP upload, and restore from a .bak or .zip file. Each long
 * operation runs on one background thread kept in WorkerThread, and a new one starts only when
 * that thread is no longer alive. The SQLManager handed over at login raises report, error,
 * progress, parameter and server-not-local events, which the form sends back to the grid, message
 * boxes, progress bar and a folder dialog, invoking onto the UI thread where needed.
 */
using System;
using System.Windows.Forms;
using MicroIO;
using MicroIO.Network.Ftp;
using MicroIO.Strings;
using System.Collections.Generic;
using DBManager.Classes;
using MicroIO.Resources;
using MicroIO.Forms;
using System.Drawing;
using System.IO;

namespace DBManager
{
    public partial class Main : Form
    {
        /// <summary>
        /// Set only by login_LoginSuccess. It stays null when login never succeeds, and then
        /// InitEvents is skipped, so the buttons InitMe disabled can never be enabled.
        /// </summary>
        private SQLManager DB;
        /// <summary>
        /// The one background operation. Work, btnExecute_Click and Main_FormClosing check it
        /// before starting a new one or closing.
        /// </summary>
        private System.Threading.Thread WorkerThread;
        /// <summary>
        /// Set by RunFolder. ShowFolder declares a local with the same name that hides it.
        /// </summary>
        private FolderBrowserDialog folder;

        public Main()
        {
            InitializeComponent();
            // Clears the file name so the first save dialog opens with an empty name box.
            sfdBackup.FileName = "";
        }

        /// <summary>
        /// Order matters: the login dialog sets DB through its LoginSuccess event, so the DB check
        /// must come after ShowLogin.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            ShowSplash();
            SetImages();
            InitMe();
            // The return value is ignored; DB is assigned by login_LoginSuccess while the dialog
            // is open.
            ShowLogin();
            if (DB != null)
                InitEvents();
        }

        private void ShowSplash()
        {
            frmSplash splash = new frmSplash();
            splash.ShowDialog();
            // Under Mono a modal form that hides itself, as the splash does, leaves this form disabled.
            Enabled = true;
        }

        #region Events

        private void txtRestorePath_TextChanged(object sender, EventArgs e)
        {
            // Restore is allowed only when the text names a file that exists.
            btnRestore.Enabled = File.Exists(txtRestorePath.Text);
        }

        private void txtBackupPath_TextChanged(object sender, EventArgs e)
        {
            // Backup needs only a non-blank path; btnBackup_Click resolves a relative one.
            btnBackup.Enabled = txtBackupPath.Text.Trim() != "";
        }

        /// <summary>
        /// Only txtPath's TextChanged calls this, so switching between Ficheiro and Pasta does not
        /// re-check until the path text changes.
        /// </summary>
        private void txtPath_TextChanged(object sender, EventArgs e)
        {
            // In folder mode the button is enabled only when the folder exists and holds at least
            // one .sql file. In file mode the file must exist.
            btnExecute.Enabled = !String.IsNullOrEmpty(txtPath.Text) &&
                        ((chbFicheiro.Checked && File.Exists(txtPath.Text)) ||
                        (chbPasta.Checked && Directory.Exists(txtPath.Text) && Directory.GetFiles(txtPath.Text, "*.sql").Length != 0));
        }

        /// <summary>
        /// Wired to ErrorMessage after DB_ReportMessage, so each error is first logged in the grid
        /// and then shown.
        /// </summary>
        private void DB_ErrorMessage(DateTime Data, string Message)
        {
            Msg.ShowError(Message);
        }

        /// <summary>
        /// DoEvents lets the grid repaint between messages when the event arrives on the UI thread.
        /// </summary>
        private void DB_ReportMessage(DateTime Data, string Message)
        {
            Report(Message);
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Percent must lie within the bar's Minimum..Maximum (0..100 unless changed); otherwise
        /// ProgressBar throws ArgumentOutOfRangeException.
        /// </summary>
        void DB_Progress(string Message, int Percent)
        {
            MethodInvoker m = new MethodInvoker(delegate() { mioProgressBar1.Value = Percent; });
            if (mioProgressBar1.InvokeRequired)
                mioProgressBar1.Invoke(m);
            else
                mioProgressBar1.Value = Percent;
        }

        /// <summary>
        /// Disables the ZIP and FTP options before asking. Yes returns true, letting the caller go
        /// on; Message and Action are not used.
        /// </summary>
        bool DB_ServerNotLocal(string Message, string Action)
        {
            chkFTP.Enabled = false;
            chkZIP.Enabled = false;
            return MessageBox.Show("O servidor de SQL não está na máquina local.\r\n" + MioResources.QuerContinuar, "DbManager",
                                        MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes;
        }

        /// <summary>
        /// Abrir Directorio
        /// </summary>
        string DB_ParameterNeeded(DbParameter par)
        {
            // Answers the manager's request for a parameter with a folder the user picks, using
            // par.Question as the dialog's prompt.
            return ShowFolder(par.Question);
        }

        /// <summary>
        /// Lets ShowFolder call itself again on the UI thread.
        /// </summary>
        delegate string ShowFolderDelegate(string question);
        /// <summary>
        /// On a worker thread, Invoke runs the dialog on the UI thread and blocks until it returns
        /// the chosen path.
        /// </summary>
        string ShowFolder(string question)
        {
            if (!this.InvokeRequired)
            {
                FolderBrowserDialog folder = new FolderBrowserDialog();
                folder.Description = question;
                // Reopens the dialog until the user confirms an existing, non-empty folder; Cancel
                // just shows it again, so a real folder is always returned.
                while (!((folder.ShowDialog() == DialogResult.OK) && Directory.Exists(folder.SelectedPath)) || folder.SelectedPath == "")
                {
                }
                return folder.SelectedPath;
            }
            return (string)this.Invoke(new ShowFolderDelegate(ShowFolder), question);
        }

        /// <summary>
        /// Adds a row of (time, message); InitMe formats the time column.
        /// </summary>
        private void Report(string msg)
        {
            MethodInvoker m = new MethodInvoker(delegate()
            { dgvReport.Rows.Add(DateTime.Now, msg); });
            if (dgvReport.InvokeRequired)
                dgvReport.Invoke(m);
            else
                dgvReport.Rows.Add(DateTime.Now, msg);
        }

        #endregion

        #region Backup/Restore

        /// <summary>
        /// Filter and DefaultExt are set on every click because sfdBackup is replaced by a new,
        /// unconfigured dialog after each use.
        /// </summary>
        private void btnBackupFile_Click(object sender, EventArgs e)
        {
            sfdBackup.Filter = "Backup (*.bak)|*.bak|Todos (*.*)|*.*";
            sfdBackup.DefaultExt = "BAK";
            if (sfdBackup.ShowDialog() == DialogResult.OK)
            {
                txtBackupPath.Text = sfdBackup.FileName;
            }
            sfdBackup = new SaveFileDialog();
        }

        private void btnBackup_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            btnBackup.Enabled = false;
            txtBackupPath.Enabled = false;
            // FTP upload needs a server address; when it is missing, the controls and cursor are
            // restored and no thread starts.
            if (chkFTP.Checked && (String.IsNullOrEmpty(txtFtpServer.Text) || txtFtpServer.Text.Trim() == ""))
            {
                MessageBox.Show("Tem de indicar o endereço do servidor de ftp.");
                btnBackup.Enabled = true;
                txtBackupPath.Enabled = true;
                this.Cursor = Cursors.Arrow;
            }
            else
            {
                // A path with no colon (no drive letter) is taken relative to the executable's
                // folder: "db.bak" with the program in C:\App becomes C:\App\db.bak.
                if (txtBackupPath.Text.IndexOf(":") == -1)
                    txtBackupPath.Text = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), txtBackupPath.Text);
                // Work returns as soon as the thread starts or is refused, so the next two lines
                // run while the backup may still be going; only DoBackup's mi resets the cursor.
                Work(new System.Threading.Thread(DoBackup));
                btnBackup.Enabled = true;
                txtBackupPath.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. Every path out of this method invokes mi to restore the
        /// controls and cursor.
        /// </summary>
        private void DoBackup()
        {
            MethodInvoker mi = new MethodInvoker(delegate()
            {
                btnBackup.Enabled = true;
                txtBackupPath.Enabled = true;
                this.Cursor = Cursors.Arrow;
            });
            FtpClient FTP = null;
            Result result;
            bool ftp = false, zip = false;
            string path = "", server = "", user = "", password = "";
            // The choices are read once, on the UI thread, so that one changed while the backup
            // runs can't mix with the others.
            this.Invoke(new MethodInvoker(delegate()
            {
                ftp = chkFTP.Checked;
                zip = chkZIP.Checked;
                path = txtBackupPath.Text;
                server = txtFtpServer.Text;
                user = txtUser.Text;
                password = txtPassword.Text;
            }));
            if (ftp)
            {
                FTP = new FtpClient(server, user, password);
                // A failed FTP check is only reported; the backup still goes ahead.
                result = FTP.Check();
                if (result.NotOk)
                    Msg.ShowError("Erro a ligar ao ftp:" + result.Message);
            }
            if (DB.BackUp(path))
            {
                // Choosing FTP also zips the backup, even when chkZIP is off.
                if (zip || ftp)
                {
                    // Zipping is a method of FtpClient, so a client is built from the typed server
                    // values even when only zipping.
                    if (FTP == null)
                        FTP = new FtpClient(server, user, password);
                    result = FTP.Zip(path);
                    if (result.NotOk)
                    {
                        gifBox1.Stop();
                        Msg.ShowError(result.Message);
                        this.Invoke(mi);
                        return;
                    }
                    // Once zipped, the plain backup file at path is deleted.
                    File.Delete(path);
                }
                if (ftp)
                {
                    result = FTP.Upload(path);
                    if (result.NotOk)
                    {
                        gifBox1.Stop();
                        Msg.ShowError(result.Message);
                        this.Invoke(mi);
                        return;
                    }
                    // Server and user are saved only after a successful upload, and the password
                    // is never saved; InitMe reads these values back on the next start.
                    Properties.Settings.Default.PropertyValues["FtpServer"].PropertyValue = server;
                    Properties.Settings.Default.PropertyValues["FtpUser"].PropertyValue = user;
                    Properties.Settings.Default.Save();
                }
                gifBox1.Stop();
                Msg.ShowSuccess("Fim do Backup.");
            }
            else
            {
                gifBox1.Stop();
                Msg.ShowError("Erro no Backup.");
            }
            this.Invoke(mi);
            // Aborts the current thread, which ends it here.
            WorkerThread.Abort();
        }

        private void btnRestoreFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // A compressed backup (.zip) can be restored too.
            ofd.Filter = "Backup(*.bak)|*.bak|Zip(*.zip)|*.zip";
            ofd.DefaultExt = "BAK";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtRestorePath.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// No confirmation is asked before the restore starts.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            btnRestore.Enabled = false;
            txtRestorePath.Enabled = false;
            Work(new System.Threading.Thread(DoRestore));
        }

        private void DoRestore()
        {
            MethodInvoker mi = new MethodInvoker(delegate()
            {
                btnRestore.Enabled = true;
                txtRestorePath.Enabled = true;
                this.Cursor = Cursors.Arrow;
            });
            string path = txtRestorePath.Text;
            if (path.ToUpper().EndsWith(".ZIP")) //Ficheiro está em zip
            {
                // A .zip is unpacked through FtpClient with the typed FTP values, and the path
                // UnZip returns is what gets restored.
                FtpClient FTP = new FtpClient(txtFtpServer.Text, txtUser.Text, txtPassword.Text);
                path = FTP.UnZip(path);
            }
            if (DB.Restore(path))
            {
                gifBox1.Stop();
                Msg.ShowSuccess("Fim do Restore.");
            }
            else
            {
                gifBox1.Stop();
                Msg.ShowError("Erro no Restore.");
            }
            this.Invoke(mi);
            WorkerThread.Abort();
        }
        #endregion

        #region Actualizar
        /// <summary>
        /// Only picks a path, with a file or folder dialog depending on the radio choice; setting
        /// txtPath then re-runs txtPath_TextChanged.
        /// </summary>
        private void btnSelectSript_Click(object sender, EventArgs e)
        {
            if (chbFicheiro.Checked)
                RunFile();
            if (chbPasta.Checked)
                RunFolder();
        }

        private void RunFolder()
        {
            folder = new FolderBrowserDialog();
            if (folder.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = folder.SelectedPath;
            }
        }

        private void RunFile()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Script(*.sql)|*.SQL|Todos(*.*)|*.*";
            ofd.DefaultExt = "SQL";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// Folder mode starts DoExecuteFolder with the path as the thread argument, which Work
        /// cannot pass since it calls Start without one; file mode goes through Work.
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            if (chbPasta.Checked)
            {
                System.Threading.Thread worker = new System.Threading.Thread(DoExecuteFolder);
                btnExecute.Enabled = false;
                btnSelectSript.Enabled = false;
                gifBox1.Run();
                if (WorkerThread != null && WorkerThread.IsAlive)
                    Msg.ShowError("Já Existe um Processo a Decorrer Por Favor Aguarde");
                else
                    (WorkerThread = worker).Start(txtPath.Text);
            }
            else
            {
                btnExecute.Enabled = false;
                btnSelectSript.Enabled = false;
                Work(new System.Threading.Thread(DoExecute));
            }
            // The script picker is enabled again at once. If a run was refused because another is
            // alive, btnExecute stays disabled until that run enables it.
            btnSelectSript.Enabled = true;
        }

        /// <summary>
        /// Runs on the worker thread and calls mi before ending.
        /// </summary>
        private void DoExecute()
        {
            MethodInvoker mi = new MethodInvoker(delegate()
            {
                btnExecute.Enabled = true;
                btnSelectSript.Enabled = true;
            });
            if (DB.ExecuteScript(txtPath.Text, true))
            {
                gifBox1.Stop();
                Msg.ShowSuccess("Script Executado");
            }
            else
            {
                gifBox1.Stop();
                Msg.ShowError("Erro ao executar Script");
            }
            this.Invoke(mi);
            WorkerThread.Abort();
            btnSelectSript.Enabled = true;
        }

        /// <summary>
        /// gifBox1 starts even when the new worker is refused.
        /// </summary>
        private void Work(System.Threading.Thread worker)
        {
            gifBox1.Run();
            // The worker starts, and becomes WorkerThread, only when the previous one has ended.
            if (WorkerThread != null && WorkerThread.IsAlive)
                Msg.ShowError("Já Existe um Processo a Decorrer Por Favor Aguarde");
            else
                (WorkerThread = worker).Start();
        }


        #endregion
        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Buttons start disabled; only the TextChanged handlers wired in InitEvents turn them on.
        /// The FTP fields are filled from the settings DoBackup saves.
        /// </summary>
        private void InitMe()
        {
            btnBackup.Enabled = false;
            btnRestore.Enabled = false;
            btnExecute.Enabled = false;
            dgvReport.AllowUserToResizeRows = false;
            dgvReport.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // A row added at 14:05:09 shows as "14:05:09", without the date.
            dgvReport.Columns[0].DefaultCellStyle.Format = "HH:mm:ss";
            txtFtpServer.Text = Properties.Settings.Default.FtpServer;
            txtUser.Text = Properties.Settings.Default.FtpUser;
        }

        #region Ligar à Base de Dados
        /// <summary>
        /// Always returns false. LoginSuccess fires while ShowDialog is still open.
        /// </summary>
        private bool ShowLogin()
        {
            frmLogin login = new frmLogin();
            login.LoginSuccess += new OnLoginSucess(login_LoginSuccess);
            login.ShowDialog();
            return false;
        }

        private void login_LoginSuccess(SQLManager SQL)
        {
            DB = SQL;
            // Subscribed before the check on the next line so that the check can reach
            // DB_ServerNotLocal.
            DB.ServerNotLocal += new SQLManager.CountinueOnServerNotLocalDelegate(DB_ServerNotLocal);
            // The application exits if the user declines to continue with a non-local server at
            // login. Environment.Exit, because under Mono the login's modal loop swallows the quit
            // message of Application.Exit and the program hangs.
            if (!DB.ContinueOnServerLocal("Login"))
                Environment.Exit(0);
        }
        #endregion
        /// <summary>
        /// Replaces the icon set by InitializeComponent with one from the shared resources.
        /// </summary>
        private void SetImages()
        {
            Icon = MicroIO.Resources.Resources.GetIcon("DBMANAGER");
            btnBackup.Icone = MicroIO.Resources.Resources.GetIcon("icon_database_backup");
            btnRestore.Icone = MicroIO.Resources.Resources.GetIcon("icon_database_restore");
        }

        /// <summary>
        /// Looks up an icon by name, the same way SetImages does.
        /// </summary>
        private Icon GetImage(string name)
        {
            return MicroIO.Resources.Resources.GetIcon(name);
        }

        /// <summary>
        /// ErrorMessage handlers run in the order they are added: first a grid row, then a message
        /// box. The text-box handlers are wired only here, so before this point no path enables a
        /// button.
        /// </summary>
        private void InitEvents()
        {
            DB.ReportMessage += new SQLManager.MessageDelegate(DB_ReportMessage);
            DB.ErrorMessage += new SQLManager.MessageDelegate(DB_ReportMessage);
            DB.ErrorMessage += new SQLManager.MessageDelegate(DB_ErrorMessage);
            DB.Progress += new SQLManager.ProgressDelegate(DB_Progress);
            DB.ParameterNeeded += new SQLManager.ParameterNeededDelegate(DB_ParameterNeeded);
            txtPath.TextChanged += new EventHandler(txtPath_TextChanged);
            txtBackupPath.TextChanged += new EventHandler(txtBackupPath_TextChanged);
            txtRestorePath.TextChanged += new EventHandler(txtRestorePath_TextChanged);
        }

        /// <summary>
        /// Closing is cancelled only while the worker's state is exactly Running. A worker in
        /// another state, such as WaitSleepJoin while it waits inside Invoke, does not stop the
        /// form from closing.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            MethodInvoker m = new MethodInvoker(delegate()
            {
                Msg.ShowError("Processo A Decorrer, Por Favor Aguarde!");
            });
            if (WorkerThread != null)
                if (WorkerThread.ThreadState == System.Threading.ThreadState.Running)
                {
                    e.Cancel = true;
                    // This handler already runs on the UI thread, so Invoke runs m at once and
                    // waits for it.
                    this.Invoke(m);
                }
        }

        #region Novo método de actualização
        #region DoExecuteFolder
        /// <summary>
        /// Runs on the worker thread. It reads the current version from the corVersao row with the
        /// highest VersaoID, then runs in list order each script newer than that version, stopping
        /// at the first failure.
        /// </summary>
        public void DoExecuteFolder(object folder)
        {
            List<ScriptInfo> list = ScriptInfo.LoadFromFolder((string)folder);
            string versao = "";
            versao += DB.ExecuteScalar<string>("Select TOP 1 Versao from corVersao ORDER by VersaoID desc");
            versao += "." + DB.ExecuteScalar<string>("Select TOP 1 Revisao from corVersao ORDER by VersaoID desc");
            if (versao.Split('.').Length == 3)
                versao = "3." + versao;
            ScriptInfo current = ScriptInfo.Parse(versao, "");

            if (list.Count > 0)
            {
                foreach (ScriptInfo script in list)
                {
                    // Because && short-circuits, only scripts newer than current are executed. A
                    // failure leaves the later scripts unrun and the progress bar unfilled.
                    if ((ScriptInfo.Compare(script, current) > 0) &&
                        (!DB.ExecuteScript(script.FilePath, false)))
                    {
                        gifBox1.Stop();
                        this.Invoke(new Sub(() => this.btnExecute.Enabled = true));
                        return;
                    }
                }
                Report("Operação concluída.");
                // Invoking through the progress bar runs the final UI updates on the UI thread.
                this.mioProgressBar1.Invoke(new Sub(() =>
                {
                    this.mioProgressBar1.Value = this.mioProgressBar1.Maximum;
                    this.gifBox1.Stop();
                    this.btnExecute.Enabled = true;
                }));
            }
            else
            {
                // An empty list means the folder had no valid scripts, so only the controls are
                // reset.
                gifBox1.Stop();
                this.Invoke(new Sub(() => this.btnExecute.Enabled = true));
                Report("Não existem scripts válidos para executar.");
            }
        }
        #endregion
        #endregion
    }
}
