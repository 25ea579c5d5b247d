/*
 * Runs Form1 and Form3 end to end. Each test starts in a fresh temporary working folder, so
 * num.txt and setting.txt begin absent, and Dispose restores the old folder and deletes the new
 * one. Private members are reached by reflection. PrintedCodes draws a ticket through pdP onto a
 * bitmap and decodes its codes with ZXing. Parallel runs are turned off because the working folder
 * is shared by the whole process.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZXing;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Numbering
{
	/// <summary>Each test runs in its own empty working folder, where num.txt and setting.txt live.</summary>
	public class FormTests : IDisposable
	{
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		readonly string oldDir = Environment.CurrentDirectory;

		public FormTests()
		{
			Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		}

		public void Dispose()
		{
			string dir = Environment.CurrentDirectory;
			// Leaves the folder before deleting it, together with any num.txt or setting.txt
			// written there.
			Environment.CurrentDirectory = oldDir;
			Directory.Delete(dir, true);
		}

		static string Text(Form form, string name)
		{
			return form.Controls[name].Text;
		}

		static void Pump(Func<bool> done)
		{
			// Polls at most 100 rounds of 20 ms, about two seconds, handling window messages
			// between checks; it returns without failing, so the caller's Assert reports a
			// timeout.
			for (int i = 0; i < 100 && !done(); i++) {
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		static TextBox UrlBox(Form3 settings)
		{
			// Index 33 is the URL row in Form3's names table.
			return ((TextBox[])typeof(Form3).GetField("textBoxes", Private).GetValue(settings))[33];
		}

		// Draws the ticket of number on a bitmap through Form1's own pdP, and reads back its codes.
		static string[] PrintedCodes(Form1 form, int number)
		{
			Bitmap page = new Bitmap(300, 600);
			using (Graphics g = Graphics.FromImage(page)) {
				g.Clear(Color.White);
				form.numberString = number.ToString();
				Rectangle bounds = new Rectangle(0, 0, 300, 600);
				// Calls the print handler directly with a null sender, drawing onto the bitmap, so
				// no printer is needed.
				typeof(Form1).GetMethod("pdP", Private).Invoke(form, new object[] { null, new PrintPageEventArgs(g, bounds, bounds, null) });
			}
			BarcodeReader reader = new BarcodeReader();
			reader.Options.TryHarder = true;
			// Sorted Format:Text pairs keep the assertions independent of the order ZXing finds
			// the codes in.
			return reader.DecodeMultiple(page).Select(r => r.BarcodeFormat + ":" + r.Text).OrderBy(s => s).ToArray();
		}

		[Fact]
		public void StartWithoutNumFileShowsOne()
		{
			using (Form1 form = new Form1()) {
				Assert.Equal("1", Text(form, "textBox1"));
			}
		}

		[Fact]
		public void StartResumesRecentNumber()
		{
			// A num.txt stamped five minutes ago, in the date,number form.
			File.WriteAllText("num.txt", DateTime.Now.AddMinutes(-5).ToString("yyyy/MM/dd HH:mm:ss") + ",7");
			using (Form1 form = new Form1()) {
				Assert.Equal("7", Text(form, "textBox1"));
			}
		}

		[Fact]
		public void IssueAdvancesShowsAndSavesNumber()
		{
			using (Form1 form = new Form1()) {
				// Turns off the value that Form3 labels 印刷する before the click.
				form.ReceiveData6 = "false";
				form.Show();
				((Button)form.Controls["button1"]).PerformClick();
				Assert.Equal("2", Text(form, "textBox1"));
				Assert.Matches(@"^\d{4}/\d\d/\d\d \d\d:\d\d:\d\d,2$", File.ReadAllText("num.txt"));
			}
		}

		[Fact]
		public void TicketCarriesPaddedBarcodeAndUrlQRCode()
		{
			using (Form1 form = new Form1()) {
				// Number 12 must come back in the barcode padded as 00012.
				Assert.Equal(new[] { "CODE_128:00012", "QR_CODE:http://www.ticket-queue.example/" }, PrintedCodes(form, 12));
			}
		}

		[Fact]
		public void MaximizingSwitchesToKioskAndRestoringBack()
		{
			using (Form1 form = new Form1()) {
				form.Show();
				form.WindowState = FormWindowState.Maximized;
				// The switch arrives through window messages, so the loop waits for it.
				Pump(() => !form.Controls["button4"].Visible);
				Assert.False(form.Controls["button4"].Visible);
				Assert.True(form.TopMost);
				form.WindowState = FormWindowState.Normal;
				Pump(() => form.Controls["button4"].Visible);
				Assert.True(form.Controls["button4"].Visible);
			}
		}

		[Fact]
		public void SettingsOkAppliesAndSavesForNextStart()
		{
			string url = "http://queue.example/desk2";
			using (Form1 form = new Form1()) {
				form.Show();
				((Button)form.Controls["button4"]).PerformClick();
				Form3 settings = Application.OpenForms.OfType<Form3>().Single();
				UrlBox(settings).Text = url;
				// Invokes the OK handler by reflection, since button1_Click is private.
				typeof(Form3).GetMethod("button1_Click", Private).Invoke(settings, new object[] { null, EventArgs.Empty });
				Assert.Contains("QR_CODE:" + url, PrintedCodes(form, 1));
			}
			// printSizeY is applied but not saved, so the file holds 36 values.
			Assert.Equal(36, File.ReadAllText("setting.txt").Split(',').Length);
			using (Form1 restarted = new Form1())
			using (Form3 reopened = new Form3(restarted)) {
				Assert.Contains("QR_CODE:" + url, PrintedCodes(restarted, 1));
				Assert.Equal(url, UrlBox(reopened).Text);
			}
		}
	}
}
