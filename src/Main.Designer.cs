namespace DBManager
{
    using System;
    using System.Windows.Forms;
    using MicroIO.Forms.Common;
    using MicroIO.Forms.NewForms.CommonControls;

    public partial class Main : Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private TableLayoutPanel mioTableLayoutPanel1;
        private GroupBox mioGroupBox1;
        private TabControl mioTabControl1;
        private TabPage tabActualizar;
        private TabPage tabBackup;
        private DataGridView dgvReport;
        private DataGridViewTextBoxColumn dgcData;
        private DataGridViewTextBoxColumn dgcAccao;
        private Label mioLabel2;
        private TextBox txtBackupPath;
        private MioBotao btnBackupFile;
        private MioBotao btnBackup;
        private SaveFileDialog sfdBackup;
        private MioBotao btnRestore;
        private Label mioLabel3;
        private TextBox txtRestorePath;
        private GroupBox mioGroupBox3;
        private GroupBox mioGroupBox2;
        private MioBotao btnCancel;
        private MioBotao btnOk;
        private TextBox txtPath;
        private MioBotao btnExecute;
        private MioBotao btnSelectSript;
        private ProgressBar mioProgressBar1;
        private GifBox gifBox1;
        private MioBotao btnRestoreFile;
        private Label label3;
        private TextBox txtPassword;
        private Label label2;
        private TextBox txtUser;
        private Label label1;
        private TextBox txtFtpServer;
        private System.Windows.Forms.CheckBox chkFTP;
        private System.Windows.Forms.CheckBox chkZIP;
        private CGroupBox cGroupBox1;
        private CRadioButton chbPasta;
        private CRadioButton chbFicheiro;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.mioTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.mioGroupBox1 = new System.Windows.Forms.GroupBox();
            this.gifBox1 = new DBManager.GifBox(this.components);
            this.btnCancel = new MicroIO.Forms.Common.MioBotao();
            this.btnOk = new MicroIO.Forms.Common.MioBotao();
            this.mioTabControl1 = new System.Windows.Forms.TabControl();
            this.tabActualizar = new System.Windows.Forms.TabPage();
            this.cGroupBox1 = new MicroIO.Forms.NewForms.CommonControls.CGroupBox(this.components);
            this.chbPasta = new MicroIO.Forms.NewForms.CommonControls.CRadioButton(this.components);
            this.chbFicheiro = new MicroIO.Forms.NewForms.CommonControls.CRadioButton(this.components);
            this.btnSelectSript = new MicroIO.Forms.Common.MioBotao();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.mioProgressBar1 = new System.Windows.Forms.ProgressBar();
            this.dgvReport = new System.Windows.Forms.DataGridView();
            this.dgcData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcAccao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExecute = new MicroIO.Forms.Common.MioBotao();
            this.tabBackup = new System.Windows.Forms.TabPage();
            this.mioGroupBox2 = new System.Windows.Forms.GroupBox();
            this.chkFTP = new System.Windows.Forms.CheckBox();
            this.chkZIP = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtFtpServer = new System.Windows.Forms.TextBox();
            this.mioLabel2 = new System.Windows.Forms.Label();
            this.txtBackupPath = new System.Windows.Forms.TextBox();
            this.btnBackup = new MicroIO.Forms.Common.MioBotao();
            this.btnBackupFile = new MicroIO.Forms.Common.MioBotao();
            this.mioGroupBox3 = new System.Windows.Forms.GroupBox();
            this.mioLabel3 = new System.Windows.Forms.Label();
            this.btnRestore = new MicroIO.Forms.Common.MioBotao();
            this.txtRestorePath = new System.Windows.Forms.TextBox();
            this.btnRestoreFile = new MicroIO.Forms.Common.MioBotao();
            this.sfdBackup = new System.Windows.Forms.SaveFileDialog();
            this.mioTableLayoutPanel1.SuspendLayout();
            this.mioGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gifBox1)).BeginInit();
            this.mioTabControl1.SuspendLayout();
            this.tabActualizar.SuspendLayout();
            this.cGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).BeginInit();
            this.tabBackup.SuspendLayout();
            this.mioGroupBox2.SuspendLayout();
            this.mioGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // mioTableLayoutPanel1
            // 
            this.mioTableLayoutPanel1.ColumnCount = 1;
            this.mioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mioTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mioTableLayoutPanel1.Controls.Add(this.mioGroupBox1, 0, 1);
            this.mioTableLayoutPanel1.Controls.Add(this.mioTabControl1, 0, 0);
            this.mioTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mioTableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.mioTableLayoutPanel1.Name = "mioTableLayoutPanel1";
            this.mioTableLayoutPanel1.RowCount = 2;
            this.mioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 88.88889F));
            this.mioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.mioTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mioTableLayoutPanel1.Size = new System.Drawing.Size(517, 486);
            this.mioTableLayoutPanel1.TabIndex = 0;
            // 
            // mioGroupBox1
            // 
            this.mioGroupBox1.Controls.Add(this.gifBox1);
            this.mioGroupBox1.Controls.Add(this.btnCancel);
            this.mioGroupBox1.Controls.Add(this.btnOk);
            this.mioGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mioGroupBox1.Location = new System.Drawing.Point(3, 435);
            this.mioGroupBox1.Name = "mioGroupBox1";
            this.mioGroupBox1.Size = new System.Drawing.Size(511, 48);
            this.mioGroupBox1.TabIndex = 9;
            this.mioGroupBox1.TabStop = false;
            // 
            // gifBox1
            // 
            this.gifBox1.BackColor = System.Drawing.Color.Transparent;
            this.gifBox1.Gif = global::DBManager.Properties.Resources.loading;
            this.gifBox1.Location = new System.Drawing.Point(32, 10);
            this.gifBox1.Name = "gifBox1";
            this.gifBox1.Size = new System.Drawing.Size(150, 33);
            this.gifBox1.TabIndex = 7;
            this.gifBox1.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.CommandKey = "";
            this.btnCancel.DefaultButton = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Enabled2 = true;
            this.btnCancel.Formato = MicroIO.Forms.Common.MioBotao.Formatos.Texto;
            this.btnCancel.Icone = null;
            this.btnCancel.IconKey = null;
            this.btnCancel.Image = null;
            this.btnCancel.IsTranslated = false;
            this.btnCancel.Location = new System.Drawing.Point(420, 15);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShortcutText = "";
            this.btnCancel.ShowShortcut = false;
            this.btnCancel.Size = new System.Drawing.Size(85, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.Tipo = MicroIO.Forms.Common.MioBotao.Tipos.Medio;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.CommandKey = "";
            this.btnOk.DefaultButton = true;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Enabled2 = true;
            this.btnOk.Formato = MicroIO.Forms.Common.MioBotao.Formatos.Texto;
            this.btnOk.Icone = null;
            this.btnOk.IconKey = null;
            this.btnOk.Image = null;
            this.btnOk.IsTranslated = false;
            this.btnOk.Location = new System.Drawing.Point(329, 15);
            this.btnOk.Name = "btnOk";
            this.btnOk.ShortcutText = "";
            this.btnOk.ShowShortcut = false;
            this.btnOk.Size = new System.Drawing.Size(85, 28);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOk.Tipo = MicroIO.Forms.Common.MioBotao.Tipos.Medio;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // mioTabControl1
            // 
            this.mioTabControl1.Controls.Add(this.tabActualizar);
            this.mioTabControl1.Controls.Add(this.tabBackup);
            this.mioTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mioTabControl1.Location = new System.Drawing.Point(3, 3);
            this.mioTabControl1.Name = "mioTabControl1";
            this.mioTabControl1.SelectedIndex = 0;
            this.mioTabControl1.Size = new System.Drawing.Size(511, 426);
            this.mioTabControl1.TabIndex = 0;
            // 
            // tabActualizar
            // 
            this.tabActualizar.Controls.Add(this.cGroupBox1);
            this.tabActualizar.Controls.Add(this.mioProgressBar1);
            this.tabActualizar.Controls.Add(this.dgvReport);
            this.tabActualizar.Controls.Add(this.btnExecute);
            this.tabActualizar.Location = new System.Drawing.Point(4, 22);
            this.tabActualizar.Name = "tabActualizar";
            this.tabActualizar.Padding = new System.Windows.Forms.Padding(3);
            this.tabActualizar.Size = new System.Drawing.Size(503, 400);
            this.tabActualizar.TabIndex = 1;
            this.tabActualizar.Text = "Actualizar";
            this.tabActualizar.UseVisualStyleBackColor = true;
            // 
            // cGroupBox1
            // 
            this.cGroupBox1.Controls.Add(this.chbPasta);
            this.cGroupBox1.Controls.Add(this.chbFicheiro);
            this.cGroupBox1.Controls.Add(this.btnSelectSript);
            this.cGroupBox1.Controls.Add(this.txtPath);
            this.cGroupBox1.Location = new System.Drawing.Point(28, 6);
            this.cGroupBox1.Name = "cGroupBox1";
            this.cGroupBox1.Size = new System.Drawing.Size(453, 74);
            this.cGroupBox1.TabIndex = 7;
            this.cGroupBox1.TabStop = false;
            this.cGroupBox1.Text = "Caminho";
            // 
            // chbPasta
            // 
            this.chbPasta.AutoSize = true;
            this.chbPasta.Location = new System.Drawing.Point(101, 19);
            this.chbPasta.Name = "chbPasta";
            this.chbPasta.Size = new System.Drawing.Size(52, 17);
            this.chbPasta.TabIndex = 4;
            this.chbPasta.Text = "Pasta";
            this.chbPasta.UseVisualStyleBackColor = true;
            // 
            // chbFicheiro
            // 
            this.chbFicheiro.AutoSize = true;
            this.chbFicheiro.Checked = true;
            this.chbFicheiro.Location = new System.Drawing.Point(17, 19);
            this.chbFicheiro.Name = "chbFicheiro";
            this.chbFicheiro.Size = new System.Drawing.Size(62, 17);
            this.chbFicheiro.TabIndex = 3;
            this.chbFicheiro.TabStop = true;
            this.chbFicheiro.Text = "Ficheiro";
            this.chbFicheiro.UseVisualStyleBackColor = true;
            // 
            // btnSelectSript
            // 
            this.btnSelectSript.CommandKey = "";
            this.btnSelectSript.DefaultButton = false;
            this.btnSelectSript.Enabled2 = true;
            this.btnSelectSript.Formato = MicroIO.Forms.Common.MioBotao.Formatos.Texto;
            this.btnSelectSript.Icone = null;
            this.btnSelectSript.IconKey = null;
            this.btnSelectSript.Image = null;
            this.btnSelectSript.IsTranslated = false;
            this.btnSelectSript.Location = new System.Drawing.Point(409, 48);
            this.btnSelectSript.Name = "btnSelectSript";
            this.btnSelectSript.ShortcutText = "";
            this.btnSelectSript.ShowShortcut = false;
            this.btnSelectSript.Size = new System.Drawing.Size(38, 20);
            this.btnSelectSript.TabIndex = 2;
            this.btnSelectSript.Text = "...";
            this.btnSelectSript.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelectSript.Tipo = MicroIO.Forms.Common.MioBotao.Tipos.Medio;
            this.btnSelectSript.UseVisualStyleBackColor = true;
            this.btnSelectSript.Click += new System.EventHandler(this.btnSelectSript_Click);
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(17, 48);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(386, 20);
            this.txtPath.TabIndex = 0;
            // 
            // mioProgressBar1
            // 
            this.mioProgressBar1.Location = new System.Drawing.Point(28, 336);
            this.mioProgressBar1.Name = "mioProgressBar1";
            this.mioProgressBar1.Size = new System.Drawing.Size(453, 20);
            this.mioProgressBar1.TabIndex = 6;
            // 
            // dgvReport
            // 
            this.dgvReport.AllowUserToAddRows = false;
            this.dgvReport.AllowUserToDeleteRows = false;
            this.dgvReport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcData,
            this.dgcAccao});
            this.dgvReport.Location = new System.Drawing.Point(28, 86);
            this.dgvReport.Name = "dgvReport";
            this.dgvReport.ReadOnly = true;
            this.dgvReport.RowHeadersVisible = false;
            this.dgvReport.Size = new System.Drawing.Size(453, 244);
            this.dgvReport.TabIndex = 5;
            // 
            // dgcData
            // 
            this.dgcData.FillWeight = 20F;
            this.dgcData.HeaderText = "Data";
            this.dgcData.Name = "dgcData";
            this.dgcData.ReadOnly = true;
            // 
            // dgcAccao
            // 
            this.dgcAccao.FillWeight = 80F;
            this.dgcAccao.HeaderText = "Acção";
            this.dgcAccao.Name = "dgcAccao";
            this.dgcAccao.ReadOnly = true;
            // 
            // btnExecute
            // 
            this.btnExecute.CommandKey = "";
            this.btnExecute.DefaultButton = false;
            this.btnExecute.Enabled2 = true;
            this.btnExecute.Formato = MicroIO.Forms.Common.MioBotao.Formatos.Texto;
            this.btnExecute.Icone = null;
            this.btnExecute.IconKey = null;
            this.btnExecute.Image = null;
            this.btnExecute.IsTranslated = false;
            this.btnExecute.Location = new System.Drawing.Point(406, 362);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.ShortcutText = "";
            this.btnExecute.ShowShortcut = false;
            this.btnExecute.Size = new System.Drawing.Size(75, 28);
            this.btnExecute.TabIndex = 4;
            this.btnExecute.Text = "Executar";
            this.btnExecute.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExecute.Tipo = MicroIO.Forms.Common.MioBotao.Tipos.Medio;
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // tabBackup
            // 
            this.tabBackup.Controls.Add(this.mioGroupBox2);
            this.tabBackup.Controls.Add(this.mioGroupBox3);
            this.tabBackup.Location = new System.Drawing.Point(4, 22);
            this.tabBackup.Name = "tabBackup";
            this.tabBackup.Size = new System.Drawing.Size(503, 400);
            this.tabBackup.TabIndex = 2;
            this.tabBackup.Text = "Backup/Restore";
            this.tabBackup.UseVisualStyleBackColor = true;
            // 
            // mioGroupBox2
            // 
            this.mioGroupBox2.Controls.Add(this.chkFTP);
            this.mioGroupBox2.Controls.Add(this.chkZIP);
            this.mioGroupBox2.Controls.Add(this.label3);
            this.mioGroupBox2.Controls.Add(this.txtPassword);
            this.mioGroupBox2.Controls.Add(this.label2);
            this.mioGroupBox2.Controls.Add(this.txtUser);
            this.mioGroupBox2.Controls.Add(this.label1);
            this.mioGroupBox2.Controls.Add(this.txtFtpServer);
            this.mioGroupBox2.Controls.Add(this.mioLabel2);
            this.mioGroupBox2.Controls.Add(this.txtBackupPath);
            this.mioGroupBox2.Controls.Add(this.btnBackup);
            this.mioGroupBox2.Controls.Add(this.btnBackupFile);
            this.mioGroupBox2.Location = new System.Drawing.Point(11, 11);
            this.mioGroupBox2.Name = "mioGroupBox2";
            this.mioGroupBox2.Size = new System.Drawing.Size(480, 257);
            this.mioGroupBox2.TabIndex = 8;
            this.mioGroupBox2.TabStop = false;
            this.mioGroupBox2.Text = "Backup:";
            // 
            // chkFTP
            // 
            this.chkFTP.AutoSize = true;
            this.chkFTP.Location = new System.Drawing.Point(108, 83);
            this.chkFTP.Name = "chkFTP";
            this.chkFTP.Size = new System.Drawing.Size(157, 17);
            this.chkFTP.TabIndex = 13;
            this.chkFTP.Text = "Transferir para servidor FTP";
            this.chkFTP.UseVisualStyleBackColor = true;
            // 
            // chkZIP
            // 
            this.chkZIP.AutoSize = true;
            this.chkZIP.Location = new System.Drawing.Point(108, 60);
            this.chkZIP.Name = "chkZIP";
            this.chkZIP.Size = new System.Drawing.Size(154, 17);
            this.chkZIP.TabIndex = 12;
            this.chkZIP.Text = "Comprimir backup para ZIP";
            this.chkZIP.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 184);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(108, 177);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(112, 20);
            this.txtPassword.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Utilizador:";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(108, 147);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(112, 20);
            this.txtUser.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Servidor de FTP:";
            // 
            // txtFtpServer
            // 
            this.txtFtpServer.Location = new System.Drawing.Point(108, 114);
            this.txtFtpServer.Name = "txtFtpServer";
            this.txtFtpServer.Size = new System.Drawing.Size(306, 20);
            this.txtFtpServer.TabIndex = 6;
            // 
            // mioLabel2
            // 
            this.mioLabel2.AutoSize = true;
            this.mioLabel2.Location = new System.Drawing.Point(15, 27);
            this.mioLabel2.Name = "mioLabel2";
            this.mioLabel2.Size = new System.Drawing.Size(51, 13);
            this.mioLabel2.TabIndex = 2;
            this.mioLabel2.Text = "Caminho:";
            // 
            // txtBackupPath
            // 
            this.txtBackupPath.Location = new System.Drawing.Point(108, 24);
            this.txtBackupPath.Name = "txtBackupPath";
            this.txtBackupPath.Size = new System.Drawing.Size(306, 20);
            this.txtBackupPath.TabIndex = 1;
            // 
            // btnBackup
            // 
            this.btnBackup.CommandKey = "";
            this.btnBackup.DefaultButton = false;
            this.btnBackup.Enabled2 = true;
            this.btnBackup.Formato = MicroIO.Forms.Common.MioBotao.Formatos.Texto;
            this.btnBackup.Icone = null;
            this.btnBackup.IconKey = null;
            this.btnBackup.Image = null;
            this.btnBackup.IsTranslated = false;
            this.btnBackup.Location = new System.Drawing.Point(390, 214);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.ShortcutText = "";
            this.btnBackup.ShowShortcut = false;
            this.btnBackup.Size = new System.Drawing.Size(75, 28);
            this.btnBackup.TabIndex = 3;
            this.btnBackup.Text = "Backup";
            this.btnBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBackup.Tipo = MicroIO.Forms.Common.MioBotao.Tipos.Medio;
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnBackupFile
            // 
            this.btnBackupFile.CommandKey = "";
            this.btnBackupFile.DefaultButton = false;
            this.btnBackupFile.Enabled2 = true;
            this.btnBackupFile.Formato = MicroIO.Forms.Common.MioBotao.Formatos.Texto;
            this.btnBackupFile.Icone = null;
            this.btnBackupFile.IconKey = null;
            this.btnBackupFile.Image = null;
            this.btnBackupFile.IsTranslated = false;
            this.btnBackupFile.Location = new System.Drawing.Point(420, 22);
            this.btnBackupFile.Name = "btnBackupFile";
            this.btnBackupFile.ShortcutText = "";
            this.btnBackupFile.ShowShortcut = false;
            this.btnBackupFile.Size = new System.Drawing.Size(38, 23);
            this.btnBackupFile.TabIndex = 0;
            this.btnBackupFile.Text = "...";
            this.btnBackupFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBackupFile.Tipo = MicroIO.Forms.Common.MioBotao.Tipos.Medio;
            this.btnBackupFile.UseVisualStyleBackColor = true;
            this.btnBackupFile.Click += new System.EventHandler(this.btnBackupFile_Click);
            // 
            // mioGroupBox3
            // 
            this.mioGroupBox3.Controls.Add(this.mioLabel3);
            this.mioGroupBox3.Controls.Add(this.btnRestore);
            this.mioGroupBox3.Controls.Add(this.txtRestorePath);
            this.mioGroupBox3.Controls.Add(this.btnRestoreFile);
            this.mioGroupBox3.Location = new System.Drawing.Point(11, 274);
            this.mioGroupBox3.Name = "mioGroupBox3";
            this.mioGroupBox3.Size = new System.Drawing.Size(480, 114);
            this.mioGroupBox3.TabIndex = 0;
            this.mioGroupBox3.TabStop = false;
            this.mioGroupBox3.Text = "Restore:";
            // 
            // mioLabel3
            // 
            this.mioLabel3.AutoSize = true;
            this.mioLabel3.Location = new System.Drawing.Point(15, 31);
            this.mioLabel3.Name = "mioLabel3";
            this.mioLabel3.Size = new System.Drawing.Size(51, 13);
            this.mioLabel3.TabIndex = 6;
            this.mioLabel3.Text = "Caminho:";
            // 
            // btnRestore
            // 
            this.btnRestore.CommandKey = "";
            this.btnRestore.DefaultButton = false;
            this.btnRestore.Enabled2 = true;
            this.btnRestore.Formato = MicroIO.Forms.Common.MioBotao.Formatos.Texto;
            this.btnRestore.Icone = null;
            this.btnRestore.IconKey = null;
            this.btnRestore.Image = null;
            this.btnRestore.IsTranslated = false;
            this.btnRestore.Location = new System.Drawing.Point(383, 66);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.ShortcutText = "";
            this.btnRestore.ShowShortcut = false;
            this.btnRestore.Size = new System.Drawing.Size(75, 28);
            this.btnRestore.TabIndex = 7;
            this.btnRestore.Text = "Restore";
            this.btnRestore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRestore.Tipo = MicroIO.Forms.Common.MioBotao.Tipos.Medio;
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // txtRestorePath
            // 
            this.txtRestorePath.Location = new System.Drawing.Point(86, 24);
            this.txtRestorePath.Name = "txtRestorePath";
            this.txtRestorePath.Size = new System.Drawing.Size(328, 20);
            this.txtRestorePath.TabIndex = 5;
            // 
            // btnRestoreFile
            // 
            this.btnRestoreFile.CommandKey = "";
            this.btnRestoreFile.DefaultButton = false;
            this.btnRestoreFile.Enabled2 = true;
            this.btnRestoreFile.Formato = MicroIO.Forms.Common.MioBotao.Formatos.Texto;
            this.btnRestoreFile.Icone = null;
            this.btnRestoreFile.IconKey = null;
            this.btnRestoreFile.Image = null;
            this.btnRestoreFile.IsTranslated = false;
            this.btnRestoreFile.Location = new System.Drawing.Point(420, 21);
            this.btnRestoreFile.Name = "btnRestoreFile";
            this.btnRestoreFile.ShortcutText = "";
            this.btnRestoreFile.ShowShortcut = false;
            this.btnRestoreFile.Size = new System.Drawing.Size(38, 23);
            this.btnRestoreFile.TabIndex = 4;
            this.btnRestoreFile.Text = "...";
            this.btnRestoreFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRestoreFile.Tipo = MicroIO.Forms.Common.MioBotao.Tipos.Medio;
            this.btnRestoreFile.UseVisualStyleBackColor = true;
            this.btnRestoreFile.Click += new System.EventHandler(this.btnRestoreFile_Click);
            // 
            // Main
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(517, 486);
            this.Controls.Add(this.mioTableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DBManager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.mioTableLayoutPanel1.ResumeLayout(false);
            this.mioGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gifBox1)).EndInit();
            this.mioTabControl1.ResumeLayout(false);
            this.tabActualizar.ResumeLayout(false);
            this.cGroupBox1.ResumeLayout(false);
            this.cGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReport)).EndInit();
            this.tabBackup.ResumeLayout(false);
            this.mioGroupBox2.ResumeLayout(false);
            this.mioGroupBox2.PerformLayout();
            this.mioGroupBox3.ResumeLayout(false);
            this.mioGroupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
