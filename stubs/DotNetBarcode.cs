// Stand-in for the DotNetBarcode library, which no registry serves: draws the codes with
// ZXing.Net and puts the image on the clipboard stand-in, with only the members Form1 calls.
using ZXing;
using ZXing.Common;
using ZXing.QrCode.Internal;

namespace Numbering
{
	public class DotNetBarcode
	{
		public enum Types { CODE128AUTO, QRCODE }

		public Types Type { get; set; }

		/// <summary>Puts a barcode of text, width x height pixels, on the clipboard.</summary>
		public void CopyToClipboard(string text, int width, int height)
		{
			Put(Type == Types.QRCODE ? BarcodeFormat.QR_CODE : BarcodeFormat.CODE_128, text, width, height);
		}

		/// <summary>Puts a QR code of text, size pixels a module, on the clipboard.</summary>
		public void QRCopyToClipboard(string text, int size)
		{
			// ZXing's default error correction (L) and quiet zone (4 modules a side).
			int modules = Encoder.encode(text, ErrorCorrectionLevel.L).Version.DimensionForVersion + 8;
			Put(BarcodeFormat.QR_CODE, text, modules * size, modules * size);
		}

		static void Put(BarcodeFormat format, string text, int width, int height)
		{
			BarcodeWriter writer = new BarcodeWriter {
				Format = format,
				Options = new EncodingOptions { Width = width, Height = height, PureBarcode = true }
			};
			Clipboard.SetImage(writer.Write(text));
		}
	}
}
