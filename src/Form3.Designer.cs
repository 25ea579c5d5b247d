namespace Numbering
{
	partial class Form3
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
			// One row a setting, in setting.txt's order, then the print height (ReceiveData4).
			string[] names = {
				"枠X", "枠Y", "枠の幅", "番号の文字サイズ", "印刷する", "番号Y",
				"見出し", "見出しX", "見出しY", "見出しの文字サイズ",
				"日付を印刷する", "日付X", "日付Y", "日付の文字サイズ",
				"テキスト１", "テキスト１X", "テキスト１Y", "テキスト１の文字サイズ",
				"テキスト２", "テキスト２X", "テキスト２Y", "テキスト２の文字サイズ",
				"テキスト３", "テキスト３X", "テキスト３Y", "テキスト３の文字サイズ",
				"バーコードX", "バーコードY", "バーコードの幅", "バーコードの高さ",
				"QRコードX", "QRコードY", "QRコードの大きさ", "URL", "印刷枚数", "用紙サイズ", "枠の高さ"
			};
			this.textBoxes = new System.Windows.Forms.TextBox[names.Length];
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			for (int i = 0; i < names.Length; i++) {
				System.Windows.Forms.Label label = new System.Windows.Forms.Label();
				label.Location = new System.Drawing.Point(12 + i / 13 * 270, 15 + i % 13 * 26);
				label.Size = new System.Drawing.Size(130, 20);
				label.Text = names[i];
				this.textBoxes[i] = new System.Windows.Forms.TextBox();
				this.textBoxes[i].Location = new System.Drawing.Point(144 + i / 13 * 270, 12 + i % 13 * 26);
				this.textBoxes[i].Size = new System.Drawing.Size(130, 19);
				this.Controls.Add(label);
				this.Controls.Add(this.textBoxes[i]);
			}
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(700, 350);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(100, 30);
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Form3
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(820, 392);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "Form3";
			this.Text = "設定";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private System.Windows.Forms.TextBox[] textBoxes;
		
		private System.Windows.Forms.Button button1;
	}
}
