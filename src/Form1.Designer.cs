namespace Numbering
{
	partial class Form1
	{
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1)); 
		    this.button1 = new System.Windows.Forms.Button(); 
		    this.textBox1 = new System.Windows.Forms.TextBox(); 
		    this.button4 = new System.Windows.Forms.Button(); 
		    this.label1 = new System.Windows.Forms.Label(); 
		    this.label2 = new System.Windows.Forms.Label(); 
		    this.SuspendLayout(); 
			// 
			// button1
			// 
			this.button1.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.button1.Font = new System.Drawing.Font("MS UI Gothic", 25.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.button1.Location = new System.Drawing.Point(76, 194);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(320, 122);
			this.button1.TabIndex = 0;
			this.button1.Text = "番号札発行";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("MS UI Gothic", 96F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textBox1.Location = new System.Drawing.Point(76, 56);
			this.textBox1.Name = "textBox1";
			this.textBox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.textBox1.Size = new System.Drawing.Size(320, 135);
			this.textBox1.TabIndex = 3;
			this.textBox1.Text = "1";
			// 
			// button4
			// 
			this.button4.Image = global::Numbering.Properties.Resources.config1b;
			this.button4.Location = new System.Drawing.Point(430, 10);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(27, 29);
			this.button4.TabIndex = 4;
			this.button4.UseVisualStyleBackColor = true;
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(74, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(98, 22);
			this.label1.TabIndex = 6;
			this.label1.Text = "発券番号";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("MS UI Gothic", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(124, 320);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(236, 22); 
			this.label2.TabIndex = 7; 
			this.label2.Text = "発券ボタンを押してください"; 
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(466, 372);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "NumberingBARCODE";
			this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		private System.Windows.Forms.Button button1;
		
		private System.Windows.Forms.Button button4;
		
		private System.Windows.Forms.Label label1;
		internal System.Windows.Forms.TextBox textBox1;
		
		private System.Windows.Forms.Label label2;
	}
}
