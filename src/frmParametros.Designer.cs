namespace DBManager
{
    partial class frmParametros
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label mioLabel1;
        private System.Windows.Forms.TextBox mioTextBox1;
        private System.Windows.Forms.Button btnOk;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.mioLabel1 = new System.Windows.Forms.Label();
            this.mioTextBox1 = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Image = null;
            this.btnCancel.Location = new System.Drawing.Point(279, 64);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // mioLabel1
            // 
            this.mioLabel1.AutoSize = true;
            this.mioLabel1.Location = new System.Drawing.Point(12, 9);
            this.mioLabel1.Name = "mioLabel1";
            this.mioLabel1.Size = new System.Drawing.Size(0, 13);
            this.mioLabel1.TabIndex = 1;
            // 
            // mioTextBox1
            // 
            this.mioTextBox1.Location = new System.Drawing.Point(15, 30);
            this.mioTextBox1.Name = "mioTextBox1";
            this.mioTextBox1.Size = new System.Drawing.Size(339, 20);
            this.mioTextBox1.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = null;
            this.btnOk.Location = new System.Drawing.Point(198, 64);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 28);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // frmParametros
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 104);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.mioTextBox1);
            this.Controls.Add(this.mioLabel1);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmParametros";
            this.Text = "Parametro";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
