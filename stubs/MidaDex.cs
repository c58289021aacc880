// Stand-in for Interop.MidaDex, the assembly that tlbimp makes from the MidaDex control's type library.
// Nothing serves that assembly, so the types that AxBarCode uses are declared here by hand.
namespace MidaDex
{
    public enum _Symbology { Code39 = 0, Code128 = 1, Interleaved2of5 = 2, Codabar = 3, UPCA = 4, UPCE = 5, EAN13 = 6, EAN8 = 7 }

    public enum _OrientationAngle { Degrees0 = 0, Degrees90 = 90, Degrees180 = 180, Degrees270 = 270 }

    public enum _Code128CharSet { Auto = 0, SetA = 1, SetB = 2, SetC = 3 }

    public enum _UPCESystem { System0 = 0, System1 = 1 }

    public enum _EANUPCSupplement { None = 0, TwoDigits = 2, FiveDigits = 5 }

    public enum _BarcodeShowText { Hide = 0, Show = 1 }

    public interface _IBarCodeEvents
    {
    }

    public interface IBarCode
    {
        bool AutoSize { get; set; }
        bool Enabled { get; set; }
        uint BackColor { get; set; }
        uint ForeColor { get; set; }
        stdole.IFontDisp Font { get; set; }
        stdole.IPictureDisp Picture { get; set; }
        _Symbology SymbologyID { get; set; }
        _OrientationAngle Orientation { get; set; }
        _Code128CharSet Code128CharSet { get; set; }
        _UPCESystem UPCESystem { get; set; }
        _EANUPCSupplement EANUPCSupplement { get; set; }
        _BarcodeShowText ShowText { get; set; }
        string DataToEncode { get; set; }
        string CodabarStartCharacter { get; set; }
        string CodabarStopCharacter { get; set; }
        string SupplementToEncode { get; set; }
        int AddCheckDigit { get; set; }
        int AddCheckDigitToText { get; set; }
        int ApplyTilde { get; set; }
        short FixedResolutionCM { get; set; }
        float BarHeight { get; set; }
        float NarrowBarWidth { get; set; }
        float Wide2NarrowRatio { get; set; }
        float TopMarginCM { get; set; }
        float LeftMarginCM { get; set; }
        float XDimensionMILS { get; set; }
        float CharacterGrouping { get; set; }
        float WhiteBarIncrease { get; set; }
        float BearerBarHorizontal { get; set; }
        float BearerBarVertical { get; set; }
        float TextMarginCM { get; set; }
        float PostnetHeightTallBar { get; set; }
        float PostnetHeightShortBar { get; set; }

        void SaveBarCode(string path);
        void SetPixelsXY(int xPixels, int yPixels);
        stdole.IPictureDisp GetEnhWMF();
        void OverrideSetPixels(int @override);
        void SaveEnhWMF(string path);
        int GetXPixels();
        int GetYPixels();
    }
}
