/*
 * Issues numbered tickets. Each press of the issue button prints the current number on one or more
 * tickets, then advances the number and saves it with a timestamp to num.txt. At start-up the form
 * reads layout settings from setting.txt through loadFile, then reads the last saved number, and
 * offers to reset it to 1 once 0.3 days have passed. The print handler pdP draws all text, a
 * Code128 barcode and a QR code from the layout fields, which the settings form can change through
 * the write-only ReceiveData setters. SizeChanged switches between the fixed layout and a scaled
 * full-screen one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;



namespace Numbering
{
	public partial class Form1 : Form
	{
		
		/// <summary>
		/// Holds only the last string passed to a ReceiveData setter; the parsed value goes to its
		/// own field.
		/// </summary>
		private string receiveData = "";
		
		/// <summary>
		/// The number the next ticket will carry. It starts at 1 and is replaced by the value in
		/// num.txt when that file exists.
		/// </summary>
		public static int number = 0;

		/// <summary>
		/// Origin of the ticket frame. printY has no initializer, so it is 0 unless setting.txt or
		/// ReceiveData2 sets it. printX also shifts the centred number.
		/// </summary>
		private float printX;
		private float printY;
		private float printSizeX = 188;
		private float printSizeY = 282;
		private float printFontSize = 64;

		/// <summary>
		/// When false, a click still advances and saves the number but prints nothing.
		/// </summary>
		private bool printOn = true;

		/// <summary>
		/// NumberDispX is recomputed on every page in pdP, so only NumberDispY acts as a setting.
		/// </summary>
		private float NumberDispX = 48;
		private float NumberDispY = 42;

		/// <summary>
		/// Title line: its text, position and font size in points.
		/// </summary>
		private string pText1 = "受付番号";
		private float pX1 = 32;
		private float pY1 = 12;
		private float pF1 = 20;

		/// <summary>
		/// Issue date and time line, drawn only when datePrintOn is true.
		/// </summary>
		private bool datePrintOn = true;
		private float pX2 = 20;
		private float pY2 = 150;
		private float pF2 = 14;

		/// <summary>
		/// First of three free text lines, each with its own position and font size. pY4 and pY5
		/// also set the spacing of the QR subtexts in pdP.
		/// </summary>
		private string pText2 = "テキスト１";
		private float pX3 = 26;
		private float pY3 = 174;
		private float pF3 = 14;

		private string pText3 = "テキスト２";
		private float pX4 = 26;
		private float pY4 = 198;
		private float pF4 = 14;

		private string pText4 = "テキスト３";
		private float pX5 = 26;
		private float pY5 = 222;
		private float pF5 = 14;

		/// <summary>
		/// Barcode position, plus the width and height passed to the barcode generator.
		/// </summary>
		private float pX6 = 16;
		private float pY6 = 256;
		private int sizeW = 160;
		private int sizeH = 48;

		/// <summary>
		/// QR code position, the size argument for the generator, and the text it encodes. pY7 also
		/// sets the frame height.
		/// </summary>
		private float pX7 = 32;
		private float pY7 = 350;
		private int QRsize = 4;

		private string pTextURL = "http://www.ticket-queue.example/";
	

		/// <summary>
		/// Copies printed per click; zero or less prints none.
		/// </summary>
		private int NoOfPrint = 1;
		/// <summary>
		/// Filled from setting.txt field 35 or from ReceiveData39.
		/// </summary>
		private string paperSize ;

		/// <summary>
		/// The number as printed on the current ticket. It is set in button1_Click before printing,
		/// because pdP reads it.
		/// </summary>
		public string numberString;

		/// <summary>
		/// Last image copied from the clipboard in pdP. It first holds the barcode, then the QR
		/// code.
		/// </summary>
		Bitmap bmpPrint;
		string dateText;

		/// <summary>
		/// One generator is shared by both codes; pdP sets its Type before each use.
		/// </summary>
		private DotNetBarcode BAR = new DotNetBarcode();
		private DateTime lastdate;


		/// <summary>
		/// Settings are loaded before set_normal_position and before num.txt is read. A settings
		/// file that is too short or cannot be parsed throws here, and the form is not created.
		/// </summary>
		public Form1()
		{
			InitializeComponent();

			number = 1;

			loadFile();

			set_normal_position() ;


			// num.txt holds a single "timestamp,number" pair written by button1_Click, where
			// number is the next one to issue. Without the file the counter stays at 1, which
			// matches the designer text.
			string fileName = System.IO.Path.Combine(
					@".\num.txt"
					);
			if (System.IO.File.Exists(fileName)){
				string theData = string.Empty;
				using (System.IO.StreamReader sr =
					new System.IO.StreamReader(fileName)){
					//内容を一括して読み込む
					theData = sr.ReadToEnd();
				}
				char[] delimiterChars = { ',' };
				string[] TxtLine = theData.Split(delimiterChars);

				// DateTime.Parse uses the current culture, the same culture that supplies the
				// separators in the writing format. A file without a comma throws at TxtLine[1].
				lastdate =DateTime.Parse(TxtLine[0]);
				number = int.Parse(TxtLine[1]);
				TimeSpan spans = DateTime.Now - lastdate;
				// TotalDays is fractional. For example, a last issue 10 hours ago gives about 0.42
				// and triggers the prompt, while 5 hours gives about 0.21 and keeps the number.
				double span = (DateTime.Now - lastdate).TotalDays;
				Console.WriteLine(spans);

				Console.WriteLine(span);
				// Cancel keeps the saved number; only OK resets it to 1. The reset is not written
				// to num.txt until the next ticket is issued.
				if ( 0.3f <= span ){
					if ( MessageBox.Show("８時間以上経過しています\r\n番号を初期化しますか？", "番号の初期化", MessageBoxButtons.OKCancel, MessageBoxIcon.Information)==DialogResult.OK){
						number=1;
					}
				}
				textBox1.Text=number.ToString ();
			}
		}

		/// <summary>
		/// Write-only setters used by the settings form. Each parses the string into one layout
		/// field. float.Parse and int.Parse follow the current culture and throw FormatException on
		/// bad text, which leaves the field unchanged. Values change only in memory, since this
		/// form reads setting.txt only in its constructor.
		/// </summary>
		public string ReceiveData1
		{
			set
			{
				this.receiveData = value;
				printX = float.Parse(this.receiveData);
			}
		}

		public string ReceiveData2
		{
			set
			{
				this.receiveData = value;
				printY = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData3
		{
			set
			{
				this.receiveData = value;
				printSizeX = float.Parse(this.receiveData);
			}
		}
		/// <summary>
		/// printSizeY has no field in setting.txt, so apart from its 282 default this setter is its
		/// only source.
		/// </summary>
		public string ReceiveData4
		{
			set
			{
				this.receiveData = value;
				printSizeY = float.Parse(this.receiveData);
			}
		}
		/// <summary>
		/// Convert.ToBoolean accepts "True" or "False" in any case, matching what bool.ToString
		/// writes; any other text throws.
		/// </summary>
		public string ReceiveData6
		{
			set
			{
				this.receiveData = value;
				printOn =  System.Convert.ToBoolean( this.receiveData);
			}
		}
		public string ReceiveData5
		{
			set
			{
				this.receiveData = value;
				printFontSize = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData8
		{
			set
			{
				this.receiveData = value;
				NumberDispY = float.Parse(this.receiveData);
			}
		}

		public string ReceiveData9
		{
			set
			{
				this.receiveData = value;
				pText1 =  this.receiveData;
			}
		}
		public string ReceiveData10
		{
			set
			{
				this.receiveData = value;
				pX1 = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData11
		{
			set
			{
				this.receiveData = value;
				pY1 = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData12
		{
			set
			{
				this.receiveData = value;
				pF1 = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData13
		{
			set
			{
				this.receiveData = value;
				datePrintOn = System.Convert.ToBoolean( this.receiveData);
			}
		}
		public string ReceiveData14
		{
			set
			{
				this.receiveData = value;
				pX2 = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData15
		{
			set
			{
				this.receiveData = value;
				pY2 = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData16
		{
			set
			{
				this.receiveData = value;
				pF2 = float.Parse(this.receiveData);
			}
		}

		public string ReceiveData17
		{
			set
			{
				this.receiveData = value;
				pText2 =  this.receiveData;
			}
		}
		public string ReceiveData18
		{
			set
			{
				this.receiveData = value;
				pX3 = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData19
		{
			set
			{
				this.receiveData = value;
				pY3 = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData20
		{
			set
			{
				this.receiveData = value;
				pF3 = float.Parse(this.receiveData);
			}
		}

		public string ReceiveData21
		{
			set
			{
				this.receiveData = value;
				pText3 =  this.receiveData;
			}
		}
		public string ReceiveData22
		{
			set
			{
				this.receiveData = value;
				pX4 = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData23
		{
			set
			{
				this.receiveData = value;
				pY4 = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData24
		{
			set
			{
				this.receiveData = value;
				pF4 = float.Parse(this.receiveData);
			}
		}

		public string ReceiveData25
		{
			set
			{
				this.receiveData = value;
				pText4 =  this.receiveData;
			}
		}
		public string ReceiveData26
		{
			set
			{
				this.receiveData = value;
				pX5 = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData27
		{
			set
			{
				this.receiveData = value;
				pY5 = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData28
		{
			set
			{
				this.receiveData = value;
				pF5 = float.Parse(this.receiveData);
			}
		}
		
		public string ReceiveData30
		{
			set
			{
				this.receiveData = value;
				pX6 = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData31
		{
			set
			{
				this.receiveData = value;
				pY6 = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData32
		{
			set
			{
				this.receiveData = value;
				sizeW = int.Parse(this.receiveData);
			}
		}
		public string ReceiveData33
		{
			set
			{
				this.receiveData = value;
				sizeH = int.Parse(this.receiveData);
			}
		}
		
		public string ReceiveData34
		{
			set
			{
				this.receiveData = value;
				pX7 = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData35
		{
			set
			{
				this.receiveData = value;
				pY7 = float.Parse(this.receiveData);
			}
		}
		public string ReceiveData36
		{
			set
			{
				this.receiveData = value;
				QRsize = int.Parse(this.receiveData);
			}
		}
		public string ReceiveData37
		{
			set
			{
				this.receiveData = value;
				pTextURL = this.receiveData;
			}
		}

		public string ReceiveData38
		{
			set
			{
				this.receiveData = value;
				NoOfPrint =  int.Parse(this.receiveData) ;
			}
		}
		
		/// <summary>
		/// Unlike the other setters, this one does not update receiveData.
		/// </summary>
		public string ReceiveData39
		{
			set
			{
				paperSize = value;
			}
		}
		/// <summary>
		/// numberString is set before Print because pdP draws from it. Each Print call raises
		/// PrintPage, and pdP leaves HasMorePages false, so one page per call gives NoOfPrint
		/// copies. If printing throws, the number is neither advanced nor saved.
		/// </summary>
		void button1_Click(object sender, EventArgs e)
		{
			numberString = number.ToString();
			textBox1.Text =	numberString;

			if ( printOn ){
				PrintDocument pd = new PrintDocument();
				pd.PrintPage += new PrintPageEventHandler(pdP);

				for ( int i=0;i<NoOfPrint; i++){
					pd.Print();
				}
			}

			// Advancing after printing means num.txt stores the next number to issue. For example,
			// after printing 12 the file saves 13, which start-up then shows.
			number++;							//文字列を1増やして書く
			textBox1.Text =	number.ToString();


			DateTime today;
			today = DateTime.Now;

			string newText;
			// The '/' and ':' characters are replaced by the current culture's separators; the
			// constructor reads this value back with DateTime.Parse.
			newText = today.ToString("yyyy/MM/dd HH:mm:ss");
			string fileName = System.IO.Path.Combine(
					@".\num.txt"
					);
			string theData;
			theData = newText+","+number.ToString();

			// StreamWriter overwrites the file, so it always holds a single timestamp,number pair.
			using(System.IO.StreamWriter sw = new System.IO.StreamWriter(fileName)) {
				sw.Write(theData);
			}

		}
		/// <summary>
		/// Draws one ticket in a fixed order: number, title, optional date, three text lines,
		/// barcode, two subtext lines, QR code, and finally the frame. A font and brush are created
		/// for each element from the point sizes in the layout fields.
		/// </summary>
		void pdP(object sender, PrintPageEventArgs e)
		{
			Font 	printFont = new Font("メイリオ", printFontSize);
			Brush 	printBrush = new SolidBrush(Color.Black);

			int length =  numberString.Length ;
			// The number's x is centred inside the frame drawn at printX, printSizeX wide, assuming
			// each character is about printFontSize wide. For example, with printX 0, a width of
			// 188, font size 64 and "12", it gives 94 - 64 = 30.
			NumberDispX = printX + printSizeX/2 - printFontSize*length/2 ;

			e.Graphics.DrawString( numberString, printFont, printBrush, new PointF(NumberDispX, NumberDispY));

			printFont = new Font("メイリオ",pF1);
			printBrush = new SolidBrush(Color.Black);

			e.Graphics.DrawString( pText1, printFont, printBrush, new PointF(pX1, pY1));

			if ( datePrintOn ){
				printFont = new Font("メイリオ", pF2);
				printBrush = new SolidBrush(Color.Black);
				DateTime today = DateTime.Now;
				dateText = today.ToString("MM月dd日 HH:mm");
				e.Graphics.DrawString( dateText, printFont, printBrush, new PointF(pX2, pY2));
			}

			printFont = new Font("メイリオ", pF3);
			printBrush = new SolidBrush(Color.Black);

			e.Graphics.DrawString( pText2, printFont, printBrush, new PointF(pX3,pY3));

			printFont = new Font("メイリオ", pF4);
			printBrush = new SolidBrush(Color.Black);

			e.Graphics.DrawString( pText3, printFont, printBrush, new PointF(pX4, pY4));

			printFont = new Font("メイリオ", pF5);
			printBrush = new SolidBrush(Color.Black);

			e.Graphics.DrawString( pText4, printFont, printBrush, new PointF(pX5, pY5));


			// Code128 encodes the number padded to five digits, so "12" becomes "00012", and
			// longer numbers stay as they are. The image is then read back from the clipboard. If
			// no image is there, the barcode is skipped and bmpPrint keeps its earlier value.
			BAR.Type = DotNetBarcode.Types.CODE128AUTO;

			string text1;
			text1 = numberString.PadLeft(5, '0');
			BAR.CopyToClipboard(text1,sizeW,sizeH);

			if ( Clipboard.ContainsImage()){
				if( Clipboard.GetImage() != null) {
					Image selimg = Clipboard.GetImage();
					bmpPrint = new Bitmap(selimg) ;
					e.Graphics.DrawImage(bmpPrint, new Rectangle((int)pX6, (int)pY6, bmpPrint.Width , bmpPrint.Height));
				}
			}

			printFont = new Font("メイリオ", 10);
			printBrush = new SolidBrush(Color.Black);

			int SubTextDistance = (int) ( (pY5-pY4) *0.8f) ;
			// bmpPrint still holds the barcode image at this point, because the QR code image has
			// not been fetched yet. Moving the QR step above this line would shift the subtext
			// position. With no image yet, the height counts as 0.
			int SubTextTopline =  (int) (pY6+(bmpPrint != null ? bmpPrint.Height : 0)-10);

			string SubText1 = "QRコードにリンクすると";
			string SubText2 = "順番を確認できます";
			e.Graphics.DrawString( SubText1, printFont, printBrush, new PointF(pX6, SubTextTopline+SubTextDistance));
			e.Graphics.DrawString( SubText2, printFont, printBrush, new PointF(pX6, SubTextTopline+SubTextDistance*2));

			// The same generator switches to QR and encodes pTextURL; the clipboard read-back
			// works as it does for the barcode.
			BAR.Type = DotNetBarcode.Types.QRCODE;
			String codeText = pTextURL;

			BAR.QRCopyToClipboard(codeText,QRsize);

			if ( Clipboard.ContainsImage()){
				if( Clipboard.GetImage() != null) {
					Image selimg = Clipboard.GetImage();
					bmpPrint = new Bitmap(selimg) ;
					e.Graphics.DrawImage(bmpPrint, new Rectangle((int)pX7, (int)pY7, bmpPrint.Width , bmpPrint.Height));
				}
			}
			
			Pen blackPen = new Pen(Color.Black);

			// The frame height is based on the QR code image held in bmpPrint, so the frame ends
			// at the QR code's bottom edge (at pY7 with no image). printSizeY is not used here.
			e.Graphics.DrawRectangle(blackPen, new Rectangle((int)printX, (int)printY, (int)printSizeX , (int)pY7+(bmpPrint != null ? bmpPrint.Height : 0)));


		}


		void button4_Click(object sender, EventArgs e)
		{
			// The settings form receives this form and writes back through the ReceiveData
			// setters.
			Form3 f = new Form3(this);
			f.StartPosition = FormStartPosition.CenterScreen;
			f.Show();
		}
		/// <summary>
		/// setting.txt is one comma-separated line of 36 fields in fixed order, indices 0 to 35,
		/// each assigned to its field below. A missing file keeps the field defaults. Text fields
		/// cannot contain a comma, because it would shift every later field. Fewer than 36 fields,
		/// or a bad number, throws part-way through, after the earlier fields have already been
		/// changed.
		/// </summary>
		void loadFile()
		{
			string fileName = System.IO.Path.Combine(
					@".\setting.txt"
					);
			if (! System.IO.File.Exists(fileName)) {
				return;
			}

			string theData = string.Empty;
			using (System.IO.StreamReader sr =
				new System.IO.StreamReader(fileName)){
				//内容を一括して読み込む
				theData = sr.ReadToEnd();
			}
			char[] delimiterChars = { ',' };

			string[] TxtLine = theData.Split(delimiterChars);

			printX = float.Parse(TxtLine[0]);
			printY = float.Parse(TxtLine[1]);
			printSizeX = float.Parse(TxtLine[2]);
			printFontSize = float.Parse(TxtLine[3]);
			printOn = System.Convert.ToBoolean(TxtLine[4]);

			NumberDispY = float.Parse(TxtLine[5]);

			pText1 = TxtLine[6];
			pX1 = float.Parse(TxtLine[7]);
			pY1 = float.Parse(TxtLine[8]);
			pF1 = float.Parse(TxtLine[9]);

			datePrintOn = System.Convert.ToBoolean(TxtLine[10]);
			pX2 = float.Parse(TxtLine[11]);
			pY2 = float.Parse(TxtLine[12]);
			pF2 = float.Parse(TxtLine[13]);

			pText2 = TxtLine[14];
			pX3 = float.Parse(TxtLine[15]);
			pY3 = float.Parse(TxtLine[16]);
			pF3 = float.Parse(TxtLine[17]);

			pText3 = TxtLine[18];
			pX4 = float.Parse(TxtLine[19]);
			pY4 = float.Parse(TxtLine[20]);
			pF4 = float.Parse(TxtLine[21]);

			pText4 = TxtLine[22];
			pX5 = float.Parse(TxtLine[23]);
			pY5 = float.Parse(TxtLine[24]);
			pF5 = float.Parse(TxtLine[25]);

			pX6 = float.Parse(TxtLine[26]);
			pY6 = float.Parse(TxtLine[27]);
			sizeW = int.Parse(TxtLine[28]);
			sizeH = int.Parse(TxtLine[29]);

			pX7 = float.Parse(TxtLine[30]);
			pY7 = float.Parse(TxtLine[31]);
			QRsize = int.Parse(TxtLine[32]);
			pTextURL = TxtLine[33];
			NoOfPrint = int.Parse(TxtLine[34]);
			paperSize = TxtLine[35];
		}

		/// <summary>
		/// A minimized window matches neither branch, so the layout is left as it is. Maximized
		/// scales the controls to the form's outer size, makes the form topmost and hides the
		/// settings button.
		/// </summary>
		void Form1_SizeChanged(object sender, EventArgs e)
		{
			if (WindowState == FormWindowState.Normal)
			{
				set_normal_position() ;
			}

			if (WindowState == FormWindowState.Maximized)
			{
				this.TopMost = true;
				this. button4.Visible = false ;

				this.BackColor = System.Drawing.Color.FromArgb(50,50,50);

				// Integer division applies after the casts. For example, 1920 x 1080 gives xsm 80,
				// ysm 60 and ylg 270, so the text box is 640 x 240 at (640, 240), and the button
				// is the same size at (640, 450) with a 40-point font.
				float w = this.Width;
				float h = this.Height;
				int xsm = (int) w/24; 
				int ysm = (int) h/18; 
				int ylg = (int) h/4;
				this.textBox1.Location = new System.Drawing.Point((int) (w/2-xsm*4), ysm*4); 
				this.textBox1.Size = new System.Drawing.Size(xsm*8, ysm*4);
				this.textBox1.Font = new System.Drawing.Font("MS UI Gothic",xsm*1.5f);
				this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			
				this.button1.Location = new System.Drawing.Point((int) (w/2-xsm*4), (int)(ysm*7.5f)); 
				this.button1.Font = new System.Drawing.Font("MS UI Gothic",xsm/2);

				this.button1.Size = new System.Drawing.Size(xsm*8,ysm*4); 

				// temp, one tenth of ylg (27 in that example), serves as both the label font size
				// and the assumed width of each character.
				int temp = ylg/10;

				this.label1.Location = new System.Drawing.Point((int) (w/2-xsm*4), ysm*4-temp*2); 
				this.label1.Font = new System.Drawing.Font("MS UI Gothic",ylg/10);
				this.label1.ForeColor = System.Drawing.Color.FromArgb(255,255,255);

				// label2 is centred by assuming each character is temp wide. Its current
				// 13-character text at 27 gives (1920 - 351) / 2 = 784 after integer division.
				int count = this.label2.Text.Length;
				this.label2.Location = new System.Drawing.Point((int) ( w-temp*count)/2, ysm*12+temp); 
				this.label2.Font = new System.Drawing.Font("MS UI Gothic",ylg/10);
				this.label2.ForeColor = System.Drawing.Color.FromArgb(255,255,255);

				
				this.ActiveControl = button1;

				
			}
		}
		/// <summary>
		/// Restores the fixed layout from the designer, with font sizes given as whole points, and
		/// puts focus back on the issue button. It is called at start-up and whenever the window
		/// returns to Normal.
		/// </summary>
		public void set_normal_position()
		{

			this.BackColor = System.Drawing.Color.FromArgb(240,240,240);
			this.button4.Visible = true;

			this.label1.Location = new System.Drawing.Point(74, 30); 
			this.label1.Font = new System.Drawing.Font("MS UI Gothic",16);
			this.label1.ForeColor = System.Drawing.Color.FromArgb(0,0,0);

			this.textBox1.Location = new System.Drawing.Point(76, 56); 
			this.textBox1.Size = new System.Drawing.Size(320, 135);
			this.textBox1.Font = new System.Drawing.Font("MS UI Gothic",96);
			this.textBox1.TextAlign = HorizontalAlignment.Left;
			
			this.button1.Location = new System.Drawing.Point(76, 194); 
			this.button1.Size = new System.Drawing.Size(320, 122); 
			this.button1.Font = new System.Drawing.Font("MS UI Gothic",26);

			this.label2.Location = new System.Drawing.Point(124, 320); 
			this.label2.Font = new System.Drawing.Font("MS UI Gothic",16);
			this.label2.ForeColor = System.Drawing.Color.FromArgb(0,0,0);

			
			this.ActiveControl = button1;
		}
	}
}
