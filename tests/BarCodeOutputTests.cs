/*
 * Checks the images the control renders by reading them back. Saved files decode with ZXing to the
 * encoded data, and GetEnhWMF and SaveEnhWMF match the size from GetXPixels and GetYPixels. A 90
 * degree orientation swaps width and height, and a pixel override forces a size. Picture gives the
 * rendering until one is set, and bad data or an unknown extension throws ArgumentException.
 */
namespace AxInterop.MidaDex.Tests
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using AxMidaDex;
    using global::MidaDex;
    using Xunit;

    public class BarCodeOutputTests
    {
        private static string Decode(string path)
        {
            using (Bitmap bitmap = new Bitmap(path))
            {
                // BarcodeReader.Decode gives null when it finds no barcode, so a failed read
                // yields null text instead of an exception.
                return new ZXing.BarcodeReader().Decode(bitmap)?.Text;
            }
        }

        [Fact]
        public void SavedBarCodeDecodesToItsData()
        {
            using (Form form = new Form())
            {
                AxBarCode barCode = AxBarCodeTests.Host(form);
                string path = Path.Combine(Path.GetTempPath(), "saved.png");
                barCode.DataToEncode = "HELLO-128";
                barCode.SaveBarCode(path);
                Assert.Equal("HELLO-128", Decode(path));
                barCode.SymbologyID = _Symbology.EAN13;
                // EAN-13 takes 13 digits with the last as check digit. Weighting the first twelve
                // by 1 and 3 in turn sums to 89, and (10 - 9) % 10 gives 1, the last digit here.
                barCode.DataToEncode = "4006381333931";
                barCode.SaveBarCode(path);
                Assert.Equal("4006381333931", Decode(path));
            }
        }

        [Fact]
        public void EnhWMFIsTheRenderingAndSaves()
        {
            using (Form form = new Form())
            {
                AxBarCode barCode = AxBarCodeTests.Host(form);
                barCode.DataToEncode = "METAFILE";
                Image image = barCode.GetEnhWMF();
                Assert.Equal(new Size(barCode.GetXPixels(), barCode.GetYPixels()), image.Size);
                // The extension says .emf, but SaveEnhWMF writes PNG. Image.FromFile goes by the
                // file's content, so the file still loads.
                string path = Path.Combine(Path.GetTempPath(), "metafile.emf");
                barCode.SaveEnhWMF(path);
                using (Image saved = Image.FromFile(path))
                {
                    Assert.Equal(image.Size, saved.Size);
                }
            }
        }

        [Fact]
        public void PixelSizeFollowsOverrideAndOrientation()
        {
            using (Form form = new Form())
            {
                AxBarCode barCode = AxBarCodeTests.Host(form);
                barCode.DataToEncode = "PIXELS";
                int width = barCode.GetXPixels(), height = barCode.GetYPixels();
                // Degrees90 has the value 90, which the control divides by 90 to get
                // RotateFlipType 1. That is Rotate90FlipNone, so width and height swap.
                barCode.Orientation = _OrientationAngle.Degrees90;
                Assert.Equal(height, barCode.GetXPixels());
                Assert.Equal(width, barCode.GetYPixels());
                barCode.SetPixelsXY(300, 120);
                // Any nonzero override makes the control scale its rotated bitmap to the
                // SetPixelsXY size. The saved BMP keeps that size.
                barCode.OverrideSetPixels(1);
                Assert.Equal(300, barCode.GetXPixels());
                Assert.Equal(120, barCode.GetYPixels());
                string path = Path.Combine(Path.GetTempPath(), "pixels.bmp");
                barCode.SaveBarCode(path);
                using (Image saved = Image.FromFile(path))
                {
                    Assert.Equal(new Size(300, 120), saved.Size);
                }
                barCode.OverrideSetPixels(0);
                // Orientation is still 90 degrees, so once the override is off the width returns
                // to the unrotated height.
                Assert.Equal(height, barCode.GetXPixels());
            }
        }

        [Fact]
        public void PictureIsTheRenderingUntilOneIsSet()
        {
            using (Form form = new Form())
            {
                AxBarCode barCode = AxBarCodeTests.Host(form);
                barCode.DataToEncode = "PICTURE";
                // With no picture set, Picture renders anew, so its width matches GetXPixels.
                Assert.Equal(barCode.GetXPixels(), barCode.Picture.Width);
                Bitmap picture = new Bitmap(10, 20);
                barCode.Picture = picture;
                // This is the same instance, not an equal copy, because the OLE picture built for
                // it holds the Bitmap itself.
                Assert.Same(picture, barCode.Picture);
            }
        }

        [Fact]
        public void SaveBarCodeRefusesBadDataAndUnknownFormats()
        {
            using (Form form = new Form())
            {
                AxBarCode barCode = AxBarCodeTests.Host(form);
                barCode.DataToEncode = "HELLO";
                // The control's table has no .tiff entry, so SaveBarCode throws before any
                // rendering.
                Assert.Throws<ArgumentException>(() => barCode.SaveBarCode(Path.Combine(Path.GetTempPath(), "bad.tiff")));
                barCode.SymbologyID = _Symbology.EAN13;
                // EAN-13 accepts digits only, so ZXing rejects "HELLO" with an ArgumentException.
                Assert.Throws<ArgumentException>(() => barCode.SaveBarCode(Path.Combine(Path.GetTempPath(), "bad.png")));
            }
        }
    }
}
