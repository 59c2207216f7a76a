namespace EReceteDeneme.EImza.Forms
{
	partial class FrmImzala
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblSertifika = new System.Windows.Forms.Label();
			this.cmbSertifika = new System.Windows.Forms.ComboBox();
			this.btnImzala = new System.Windows.Forms.Button();
			this.btnIptal = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// lblSertifika
			//
			this.lblSertifika.AutoSize = true;
			this.lblSertifika.Location = new System.Drawing.Point(12, 15);
			this.lblSertifika.Name = "lblSertifika";
			this.lblSertifika.Text = "E-İmza Sertifikası";
			//
			// cmbSertifika
			//
			this.cmbSertifika.DisplayMember = "Subject";
			this.cmbSertifika.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSertifika.Location = new System.Drawing.Point(12, 35);
			this.cmbSertifika.Name = "cmbSertifika";
			this.cmbSertifika.Size = new System.Drawing.Size(400, 21);
			//
			// btnImzala
			//
			this.btnImzala.Location = new System.Drawing.Point(256, 70);
			this.btnImzala.Name = "btnImzala";
			this.btnImzala.Size = new System.Drawing.Size(75, 23);
			this.btnImzala.Text = "İmzala";
			this.btnImzala.Click += new System.EventHandler(this.btnImzala_Click);
			//
			// btnIptal
			//
			this.btnIptal.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnIptal.Location = new System.Drawing.Point(337, 70);
			this.btnIptal.Name = "btnIptal";
			this.btnIptal.Size = new System.Drawing.Size(75, 23);
			this.btnIptal.Text = "İptal";
			//
			// FrmImzala
			//
			this.AcceptButton = this.btnImzala;
			this.CancelButton = this.btnIptal;
			this.ClientSize = new System.Drawing.Size(424, 105);
			this.Controls.Add(this.lblSertifika);
			this.Controls.Add(this.cmbSertifika);
			this.Controls.Add(this.btnImzala);
			this.Controls.Add(this.btnIptal);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmImzala";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "E-İmza";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblSertifika;
		private System.Windows.Forms.ComboBox cmbSertifika;
		private System.Windows.Forms.Button btnImzala;
		private System.Windows.Forms.Button btnIptal;
	}
}
