namespace HID_DIAG
{
	partial class MemoryProcess
	{
		/// <summary>
		/// Wymagana zmienna projektanta.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Wyczyść wszystkie używane zasoby.
		/// </summary>
		/// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Kod generowany przez Projektanta składników

		/// <summary>
		/// Metoda wymagana dla obsługi projektanta — nie należy modyfikować
		/// jej zawartości w edytorze kodu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryProcess));
			this.panel1 = new System.Windows.Forms.Panel();
			this.label_dots = new System.Windows.Forms.Label();
			this.checkBox_autoClose = new System.Windows.Forms.CheckBox();
			this.label_status = new System.Windows.Forms.Label();
			this.colorProgressBar1 = new ColorProgressBar.ColorProgressBar();
			this.label_title = new System.Windows.Forms.Label();
			this.button_quit = new System.Windows.Forms.Button();
			this.timerRefreshing = new System.Windows.Forms.Timer(this.components);
			this.timerCloseForm = new System.Windows.Forms.Timer(this.components);
			this.toolTip_autoClose = new System.Windows.Forms.ToolTip(this.components);
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoSize = true;
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.label_dots);
			this.panel1.Controls.Add(this.checkBox_autoClose);
			this.panel1.Controls.Add(this.label_status);
			this.panel1.Controls.Add(this.colorProgressBar1);
			this.panel1.Controls.Add(this.label_title);
			this.panel1.Controls.Add(this.button_quit);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(500, 110);
			this.panel1.TabIndex = 0;
			// 
			// label_dots
			// 
			this.label_dots.AutoSize = true;
			this.label_dots.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label_dots.Location = new System.Drawing.Point(98, 79);
			this.label_dots.Name = "label_dots";
			this.label_dots.Size = new System.Drawing.Size(0, 20);
			this.label_dots.TabIndex = 5;
			// 
			// checkBox_autoClose
			// 
			this.checkBox_autoClose.AutoSize = true;
			this.checkBox_autoClose.Checked = true;
			this.checkBox_autoClose.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_autoClose.Location = new System.Drawing.Point(472, 8);
			this.checkBox_autoClose.Name = "checkBox_autoClose";
			this.checkBox_autoClose.Size = new System.Drawing.Size(15, 14);
			this.checkBox_autoClose.TabIndex = 4;
			this.toolTip_autoClose.SetToolTip(this.checkBox_autoClose, "Zamknij to okno po zakończeniu operacji.");
			this.checkBox_autoClose.UseVisualStyleBackColor = true;
			this.checkBox_autoClose.CheckedChanged += new System.EventHandler(this.checkBox_autoClose_CheckedChanged);
			// 
			// label_status
			// 
			this.label_status.AutoSize = true;
			this.label_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label_status.Location = new System.Drawing.Point(11, 77);
			this.label_status.Name = "label_status";
			this.label_status.Size = new System.Drawing.Size(17, 16);
			this.label_status.TabIndex = 3;
			this.label_status.Text = "...";
			// 
			// colorProgressBar1
			// 
			this.colorProgressBar1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.colorProgressBar1.BarColor = System.Drawing.Color.White;
			this.colorProgressBar1.BorderColor = System.Drawing.Color.DimGray;
			this.colorProgressBar1.FillStyle = ColorProgressBar.ColorProgressBar.FillStyles.Dashed;
			this.colorProgressBar1.Location = new System.Drawing.Point(11, 40);
			this.colorProgressBar1.Maximum = 100;
			this.colorProgressBar1.Minimum = 0;
			this.colorProgressBar1.Name = "colorProgressBar1";
			this.colorProgressBar1.Size = new System.Drawing.Size(476, 23);
			this.colorProgressBar1.Step = 10;
			this.colorProgressBar1.TabIndex = 2;
			this.colorProgressBar1.Value = 0;
			this.colorProgressBar1.Visible = false;
			// 
			// label_title
			// 
			this.label_title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label_title.Location = new System.Drawing.Point(11, 8);
			this.label_title.Name = "label_title";
			this.label_title.Size = new System.Drawing.Size(476, 22);
			this.label_title.TabIndex = 1;
			this.label_title.Text = "...";
			this.label_title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// button_quit
			// 
			this.button_quit.Location = new System.Drawing.Point(412, 74);
			this.button_quit.Name = "button_quit";
			this.button_quit.Size = new System.Drawing.Size(75, 23);
			this.button_quit.TabIndex = 0;
			this.button_quit.Text = "Anuluj";
			this.button_quit.UseVisualStyleBackColor = true;
			this.button_quit.Click += new System.EventHandler(this.button_quit_Click);
			// 
			// timerRefreshing
			// 
			this.timerRefreshing.Enabled = true;
			this.timerRefreshing.Tick += new System.EventHandler(this.timerRefreshing_Tick);
			// 
			// timerCloseForm
			// 
			this.timerCloseForm.Interval = 500;
			this.timerCloseForm.Tick += new System.EventHandler(this.timerCloseForm_Tick);
			// 
			// MemoryProcess
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(500, 110);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MemoryProcess";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MemoryProcess";
			this.Shown += new System.EventHandler(this.MemoryProcess_Shown);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button button_quit;
		private ColorProgressBar.ColorProgressBar colorProgressBar1;
		private System.Windows.Forms.Label label_title;
		private System.Windows.Forms.Label label_status;
		private System.Windows.Forms.Timer timerRefreshing;
		private System.Windows.Forms.Timer timerCloseForm;
		private System.Windows.Forms.CheckBox checkBox_autoClose;
		private System.Windows.Forms.ToolTip toolTip_autoClose;
		private System.Windows.Forms.Label label_dots;
	}
}
