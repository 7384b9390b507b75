using System.Windows.Forms;
using Topaz;

namespace FenlaRa.Signature.TopazSystems
{
	partial class SignatureForm : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private SigPlusNET sigPlusNET;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.sigPlusNET = new Topaz.SigPlusNET();
			this.SuspendLayout();
			// 
			// sigPlusNET
			// 
			this.sigPlusNET.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
									| System.Windows.Forms.AnchorStyles.Left)
									| System.Windows.Forms.AnchorStyles.Right));
			this.sigPlusNET.BackColor = System.Drawing.Color.White;
			this.sigPlusNET.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.sigPlusNET.ForeColor = System.Drawing.Color.Black;
			this.sigPlusNET.Location = new System.Drawing.Point(12, 12);
			this.sigPlusNET.Name = "sigPlusNET";
			this.sigPlusNET.Size = new System.Drawing.Size(249, 160);
			this.sigPlusNET.TabIndex = 0;
			this.sigPlusNET.PenUp += new System.EventHandler(this.sigPlusNET_PenUp);
			this.sigPlusNET.PenDown += new System.EventHandler(this.sigPlusNET_PenDown);
			this.sigPlusNET.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sigPlusNET_MouseClick);
			// 
			// SignatureForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(273, 184);
			this.Controls.Add(this.sigPlusNET);
			this.Name = "SignatureForm";
			this.Text = "SignatureForm";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
