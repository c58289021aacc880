// Stand-in for the MidaDex barcode ActiveX control itself, a native control that cannot be had here. It carries the
// control's CLSID, keeps every property that is set, and draws the barcode with ZXing.Net. Drawn from the properties:
// SymbologyID, DataToEncode, Codabar start and stop characters, BarHeight, NarrowBarWidth, LeftMarginCM (quiet zone),
// ShowText, Font, ForeColor, BackColor, Code128CharSet, Orientation, FixedResolutionCM and the pixel override.
// Stored only: AutoSize, Enabled, Wide2NarrowRatio, AddCheckDigit, AddCheckDigitToText, UPCESystem, EANUPCSupplement,
// SupplementToEncode, TopMarginCM, ApplyTilde, XDimensionMILS, CharacterGrouping, WhiteBarIncrease, the bearer bars,
// TextMarginCM and the Postnet bar heights.
// GetEnhWMF gives a raster picture, not an enhanced metafile, since libgdiplus cannot record metafiles; SaveEnhWMF
// writes that picture as PNG.
namespace MidaDex
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using ZXing;
    using ZXing.OneD;
    using ZXing.Rendering;

    [Guid("0c3874aa-ab39-4b5e-a768-45f3ce6c6819")]
    public class BarCode : IBarCode
    {
        // Indexed by _Symbology.
        private static readonly BarcodeFormat[] BarcodeFormats =
        {
            BarcodeFormat.CODE_39, BarcodeFormat.CODE_128, BarcodeFormat.ITF, BarcodeFormat.CODABAR,
            BarcodeFormat.UPC_A, BarcodeFormat.UPC_E, BarcodeFormat.EAN_13, BarcodeFormat.EAN_8
        };

        private static readonly Dictionary<string, ImageFormat> ImageFormats = new Dictionary<string, ImageFormat>(StringComparer.OrdinalIgnoreCase)
        {
            { ".bmp", ImageFormat.Bmp }, { ".gif", ImageFormat.Gif }, { ".jpg", ImageFormat.Jpeg }, { ".jpeg", ImageFormat.Jpeg }, { ".png", ImageFormat.Png }
        };

        private stdole.IPictureDisp picture;

        private int xPixels;

        private int yPixels;

        private int overridePixels;

        public bool AutoSize { get; set; }

        public bool Enabled { get; set; } = true;

        public uint BackColor { get; set; } = 0xFFFFFF;

        public uint ForeColor { get; set; }

        public stdole.IFontDisp Font { get; set; } = new OleFont(Control.DefaultFont);

        public _Symbology SymbologyID { get; set; } = _Symbology.Code128;

        public _OrientationAngle Orientation { get; set; }

        public _Code128CharSet Code128CharSet { get; set; }

        public _UPCESystem UPCESystem { get; set; }

        public _EANUPCSupplement EANUPCSupplement { get; set; }

        public _BarcodeShowText ShowText { get; set; } = _BarcodeShowText.Show;

        public string DataToEncode { get; set; } = "";

        public string CodabarStartCharacter { get; set; } = "A";

        public string CodabarStopCharacter { get; set; } = "B";

        public string SupplementToEncode { get; set; } = "";

        public int AddCheckDigit { get; set; }

        public int AddCheckDigitToText { get; set; }

        public int ApplyTilde { get; set; }

        public short FixedResolutionCM { get; set; }

        public float BarHeight { get; set; } = 1;

        public float NarrowBarWidth { get; set; } = 0.03f;

        public float Wide2NarrowRatio { get; set; } = 2;

        public float TopMarginCM { get; set; } = 0.2f;

        public float LeftMarginCM { get; set; } = 0.2f;

        public float XDimensionMILS { get; set; }

        public float CharacterGrouping { get; set; }

        public float WhiteBarIncrease { get; set; }

        public float BearerBarHorizontal { get; set; }

        public float BearerBarVertical { get; set; }

        public float TextMarginCM { get; set; }

        public float PostnetHeightTallBar { get; set; }

        public float PostnetHeightShortBar { get; set; }

        public stdole.IPictureDisp Picture
        {
            get { return this.picture ?? this.GetEnhWMF(); }
            set { this.picture = value; }
        }

        public void SaveBarCode(string path)
        {
            if (!ImageFormats.TryGetValue(Path.GetExtension(path), out ImageFormat format))
            {
                throw new ArgumentException("No image format is known for the extension of " + path, nameof(path));
            }
            this.Render().Save(path, format);
        }

        public void SetPixelsXY(int xPixels, int yPixels)
        {
            this.xPixels = xPixels;
            this.yPixels = yPixels;
        }

        public stdole.IPictureDisp GetEnhWMF()
        {
            return new OlePicture(this.Render());
        }

        public void OverrideSetPixels(int @override)
        {
            this.overridePixels = @override;
        }

        public void SaveEnhWMF(string path)
        {
            this.Render().Save(path, ImageFormat.Png);
        }

        public int GetXPixels()
        {
            return this.Render().Width;
        }

        public int GetYPixels()
        {
            return this.Render().Height;
        }

        private Bitmap Render()
        {
            int pixelsPerCM = this.FixedResolutionCM > 0 ? this.FixedResolutionCM : 38;
            int module = Math.Max(1, (int)Math.Round(this.NarrowBarWidth * pixelsPerCM));
            string contents = this.SymbologyID == _Symbology.Codabar
                ? this.CodabarStartCharacter + this.DataToEncode + this.CodabarStopCharacter
                : this.DataToEncode;
            Code128EncodingOptions options = new Code128EncodingOptions
            {
                Width = 1,
                Height = (int)Math.Round(this.BarHeight * pixelsPerCM),
                // ZXing's margin counts modules on both sides together.
                Margin = 2 * (int)Math.Round(this.LeftMarginCM * pixelsPerCM / module),
                PureBarcode = this.ShowText == _BarcodeShowText.Hide
            };
            if (this.Code128CharSet != _Code128CharSet.Auto)
            {
                // Codesets runs A = 0, B, C where _Code128CharSet runs SetA = 1, SetB, SetC.
                options.ForceCodeset = (Code128EncodingOptions.Codesets)((int)this.Code128CharSet - 1);
            }
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormats[(int)this.SymbologyID],
                Options = options,
                Renderer = new BitmapRenderer
                {
                    Foreground = ColorTranslator.FromOle((int)this.ForeColor),
                    Background = ColorTranslator.FromOle((int)this.BackColor),
                    TextFont = OleFont.ToFont(this.Font)
                }
            };
            // Encoded at width 1 the matrix is one pixel a module; the rendering takes `module` pixels a module.
            writer.Options.Width = writer.Encode(contents).Width * module;
            // A copy: the bitmap that ZXing writes sits on a buffer of its own, which libgdiplus's RotateFlip frees.
            Bitmap bitmap = new Bitmap(writer.Write(contents));
            bitmap.RotateFlip((RotateFlipType)((int)this.Orientation / 90));
            return this.overridePixels != 0 ? new Bitmap(bitmap, this.xPixels, this.yPixels) : bitmap;
        }
    }
}
