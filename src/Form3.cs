using System;
using System.Windows.Forms;
using System.IO;

namespace Numbering
{
	/// <summary>
	/// The settings form: edits the values that Form1's ReceiveData setters take, hands them back
	/// through those setters and saves them to setting.txt, which Form1's loadFile reads.
	/// </summary>
	public partial class Form3 : Form
	{
		private Form1 f1;

		// The values that Form1's fields start with, in setting.txt's order, then printSizeY.
		private string[] values = {
			"0", "0", "188", "64", "True", "42",
			"受付番号", "32", "12", "20",
			"True", "20", "150", "14",
			"テキスト１", "26", "174", "14",
			"テキスト２", "26", "198", "14",
			"テキスト３", "26", "222", "14",
			"16", "256", "160", "48",
			"32", "350", "4", "http://www.ticket-queue.example/", "1", "", "282"
		};

		public Form3(Form1 f)
		{
			InitializeComponent();
			f1 = f;

			string fileName = @".\setting.txt";
			if (File.Exists(fileName)) {
				// The same split on ',' and the same indices that Form1's loadFile uses.
				Array.Copy(File.ReadAllText(fileName).Split(','), values, 36);
			}
			for (int i = 0; i < values.Length; i++) {
				textBoxes[i].Text = values[i];
			}
		}

		void button1_Click(object sender, EventArgs e)
		{
			try {
				f1.ReceiveData1 = textBoxes[0].Text;
				f1.ReceiveData2 = textBoxes[1].Text;
				f1.ReceiveData3 = textBoxes[2].Text;
				f1.ReceiveData5 = textBoxes[3].Text;
				f1.ReceiveData6 = textBoxes[4].Text;
				f1.ReceiveData8 = textBoxes[5].Text;
				f1.ReceiveData9 = textBoxes[6].Text;
				f1.ReceiveData10 = textBoxes[7].Text;
				f1.ReceiveData11 = textBoxes[8].Text;
				f1.ReceiveData12 = textBoxes[9].Text;
				f1.ReceiveData13 = textBoxes[10].Text;
				f1.ReceiveData14 = textBoxes[11].Text;
				f1.ReceiveData15 = textBoxes[12].Text;
				f1.ReceiveData16 = textBoxes[13].Text;
				f1.ReceiveData17 = textBoxes[14].Text;
				f1.ReceiveData18 = textBoxes[15].Text;
				f1.ReceiveData19 = textBoxes[16].Text;
				f1.ReceiveData20 = textBoxes[17].Text;
				f1.ReceiveData21 = textBoxes[18].Text;
				f1.ReceiveData22 = textBoxes[19].Text;
				f1.ReceiveData23 = textBoxes[20].Text;
				f1.ReceiveData24 = textBoxes[21].Text;
				f1.ReceiveData25 = textBoxes[22].Text;
				f1.ReceiveData26 = textBoxes[23].Text;
				f1.ReceiveData27 = textBoxes[24].Text;
				f1.ReceiveData28 = textBoxes[25].Text;
				f1.ReceiveData30 = textBoxes[26].Text;
				f1.ReceiveData31 = textBoxes[27].Text;
				f1.ReceiveData32 = textBoxes[28].Text;
				f1.ReceiveData33 = textBoxes[29].Text;
				f1.ReceiveData34 = textBoxes[30].Text;
				f1.ReceiveData35 = textBoxes[31].Text;
				f1.ReceiveData36 = textBoxes[32].Text;
				f1.ReceiveData37 = textBoxes[33].Text;
				f1.ReceiveData38 = textBoxes[34].Text;
				f1.ReceiveData39 = textBoxes[35].Text;
				f1.ReceiveData4 = textBoxes[36].Text;
			} catch (Exception ex) {
				MessageBox.Show("設定値が正しくありません\r\n" + ex.Message, "設定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The 36 values that loadFile reads, in its order; printSizeY is not in the file.
			using (StreamWriter sw = new StreamWriter(@".\setting.txt")) {
				sw.Write(string.Join(",", Array.ConvertAll(textBoxes, t => t.Text), 0, 36));
			}
			this.Close();
		}
	}
}
