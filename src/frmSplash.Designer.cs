namespace DBManager
{
    partial class frmSplash
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lLicense;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lLicense = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lLicense
            // 
            this.lLicense.BackColor = System.Drawing.Color.Transparent;
            this.lLicense.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLicense.ForeColor = System.Drawing.Color.White;
            this.lLicense.Location = new System.Drawing.Point(5, 233);
            this.lLicense.Name = "lLicense";
            this.lLicense.Size = new System.Drawing.Size(343, 35);
            this.lLicense.TabIndex = 2;
            this.lLicense.Text = "NOME DA ESCOLA AQUI";
            this.lLicense.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(494, 269);
            this.ControlBox = false;
            this.Controls.Add(this.lLicense);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSplash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSplash_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
