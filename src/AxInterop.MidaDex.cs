#pragma warning disable 1591

namespace AxMidaDex
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using stdole;


    /// <summary>
    /// DefaultProperty makes SymbologyID the property a designer's property grid selects first. The
    /// GUID in ClsidAttribute is the same value passed as text to the base constructor, so a change
    /// to one must be made to the other or the designer and the runtime would refer to different
    /// COM classes.
    /// </summary>
    [DefaultProperty("SymbologyID")]
    [DesignTimeVisible(true)]
    [AxHost.ClsidAttribute("{0c3874aa-ab39-4b5e-a768-45f3ce6c6819}")]
    public class AxBarCode : AxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces casts the created COM object to IBarCode. If that cast
        /// fails it stays null for good. Every pass-through member then throws
        /// InvalidActiveXStateException, while the four ambient properties quietly return their
        /// base values.
        /// </summary>
        private MidaDex.IBarCode ocx = null;

        /// <summary>
        /// Event sink object created in CreateSink and handed to the connection point, so it lives
        /// as long as the connection the cookie represents.
        /// </summary>
        private AxBarCodeEventMulticaster eventMulticaster = null;

        /// <summary>
        /// Handle on the advise made in CreateSink; DetachSink calls Disconnect on it to stop the
        /// COM control calling into the sink. It remains null if CreateSink threw before the cookie
        /// was built.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie = null;

        /// <summary>
        /// AxHost takes the class ID as a string without braces and uses it to create the COM
        /// instance when the control is brought up, not here; no COM call happens in this
        /// constructor, which is why ocx is still null afterwards.
        /// </summary>
        public AxBarCode() : 
                base("0c3874aa-ab39-4b5e-a768-45f3ce6c6819")
        {
        }

        /// <summary>
        /// Negative dispatch IDs such as -500 are the standard stock-property IDs of OLE controls.
        /// The Ctl prefix keeps this member apart from the inherited Control.AutoSize, which is a
        /// separate Windows Forms setting; this one reads and writes the COM control's own
        /// AutoSize.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-500)]
        public virtual bool CtlAutoSize
        {
            get
            {
                // Unlike the ambient colour and font properties there is no cached fallback here,
                // so reading before the control is attached throws instead of returning a default.
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value comes live from the COM control on each read; nothing is cached in
                // this wrapper.
                return this.ocx.AutoSize;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoSize = value;
            }
        }

        /// <summary>
        /// Background color
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(true)]
        [DispId(-501)]
        [ComAliasName("System.UInt32")]
        public override System.Drawing.Color BackColor
        {
            // Reads prefer the COM control's colour but fall back to the Windows Forms value
            // whenever the control is missing or not yet ready.
            get
            {
                // PropsValid, inherited from AxHost, reports whether the COM control is far enough
                // into its lifetime for its properties to be read; both conditions must hold
                // before ocx is touched.
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    // The COM side stores an OLE_COLOR, marked by the ComAliasName of
                    // System.UInt32, and the AxHost helper turns it into a System.Drawing.Color.
                    return GetColorFromOleColor(this.ocx.BackColor);
                }
                // Before the control is ready this returns whatever was last stored in the base
                // control, which the setter always updates first.
                return base.BackColor;
            }
            set
            {
                // Storing in the base control first means the getter's fallback reflects the
                // newest value even when the COM control does not exist yet.
                base.BackColor = value;
                // The setter checks only for null and not PropsValid, so once ocx is attached a
                // value is pushed through straight away.
                if ((this.ocx != null))
                {
                    // Converts the Color back to an OLE_COLOR, the reverse of the getter's
                    // conversion, so a value set and read back round-trips through both helpers.
                    this.ocx.BackColor = GetOleColorFromColor(value);
                }
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-512)]
        [ComAliasName("stdole.IFontDisp")]
        public override System.Drawing.Font Font
        {
            get
            {
                // Same two-stage guard as BackColor: the COM font is read only when ocx exists and
                // AxHost says its properties are valid.
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    // The COM control exposes an IFontDisp; the AxHost helper builds a
                    // System.Drawing.Font from it on each read.
                    return GetFontFromIFont(this.ocx.Font);
                }
                return base.Font;
            }
            set
            {
                // Keeps the Windows Forms copy current so the fallback branch of the getter
                // returns what was last assigned.
                base.Font = value;
                if ((this.ocx != null))
                {
                    // GetIFontFromFont returns a plain object, so the cast to IFontDisp is needed
                    // to match the COM property's type.
                    this.ocx.Font = ((stdole.IFontDisp)(GetIFontFromFont(value)));
                }
            }
        }

        /// <summary>
        /// Foreground color
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-513)]
        [ComAliasName("System.UInt32")]
        public override System.Drawing.Color ForeColor
        {
            get
            {
                // Same guard and fallback rules as BackColor, applied to the text and bar colour.
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    // OLE_COLOR to Color conversion, as for BackColor.
                    return GetColorFromOleColor(this.ocx.ForeColor);
                }
                return base.ForeColor;
            }
            set
            {
                // Base value is updated before the COM control so both sides agree once ocx is
                // attached.
                base.ForeColor = value;
                if ((this.ocx != null))
                {
                    // Pushed only when the COM control exists; otherwise just the base copy holds
                    // the colour.
                    this.ocx.ForeColor = GetOleColorFromColor(value);
                }
            }
        }

        /// <summary>
        /// Symbology to generate
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(0)]
        public virtual MidaDex._Symbology SymbologyID
        {
            // Reading requires the attached control; the enum values come from the MidaDex type
            // library and pass through unconverted.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SymbologyID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SymbologyID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SymbologyID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Any enum value, including an undefined one cast from an integer, is forwarded as
                // is; no check happens in the wrapper.
                this.ocx.SymbologyID = value;
            }
        }

        /// <summary>
        /// Data to encode in the barcode.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(BindableSupport.Default)]
        [DispId(1)]
        public virtual string DataToEncode
        {
            // Bindable lets Windows Forms data binding drive this property, but binding before the
            // control is attached would hit the null check and throw.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DataToEncode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returns the COM control's current text; a null or empty string is neither
                // produced nor rejected here.
                return this.ocx.DataToEncode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DataToEncode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The string is forwarded unchanged; whether characters suit the chosen symbology
                // is left to the COM control.
                this.ocx.DataToEncode = value;
            }
        }

        /// <summary>
        /// Orientation angle of the barcode
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual MidaDex._OrientationAngle Orientation
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Orientation", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Passes the control's enum value back directly; no mapping to degrees or to a
                // Windows Forms type occurs.
                return this.ocx.Orientation;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Orientation", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Orientation = value;
            }
        }

        /// <summary>
        /// Height of barcode in centimeters
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual float BarHeight
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BarHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Reported in centimeters per the summary above; the wrapper does no unit
                // conversion, so 1.5 read here is 1.5 in the COM control.
                return this.ocx.BarHeight;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BarHeight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // No range check: a zero or negative height reaches the COM control unchanged.
                this.ocx.BarHeight = value;
            }
        }

        /// <summary>
        /// Width of the narrowest bar
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual float NarrowBarWidth
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NarrowBarWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The unit is whatever the COM control uses; this wrapper neither converts nor
                // validates it.
                return this.ocx.NarrowBarWidth;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NarrowBarWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NarrowBarWidth = value;
            }
        }

        /// <summary>
        /// Wide to Narrow ratio
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual float Wide2NarrowRatio
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Wide2NarrowRatio", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A plain float ratio, for example 3.0 meaning a wide bar three times the narrow
                // one, passed through untouched.
                return this.ocx.Wide2NarrowRatio;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Wide2NarrowRatio", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Wide2NarrowRatio = value;
            }
        }

        /// <summary>
        /// Add check digit to barcode
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual int AddCheckDigit
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AddCheckDigit", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Typed int rather than bool, so callers pass the integer flag the COM control
                // expects; any integer value is accepted by the wrapper.
                return this.ocx.AddCheckDigit;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AddCheckDigit", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AddCheckDigit = value;
            }
        }

        /// <summary>
        /// Add check digit to human readable text
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual int AddCheckDigitToText
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AddCheckDigitToText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Integer flag like AddCheckDigit, forwarded without interpretation.
                return this.ocx.AddCheckDigitToText;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AddCheckDigitToText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AddCheckDigitToText = value;
            }
        }

        /// <summary>
        /// Character set for Code128
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual MidaDex._Code128CharSet Code128CharSet
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Code128CharSet", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The character set enum is handed over directly; which values apply only to
                // Code128 is not checked here.
                return this.ocx.Code128CharSet;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Code128CharSet", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Code128CharSet = value;
            }
        }

        /// <summary>
        /// System to use with UPCE barcode
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual MidaDex._UPCESystem UPCESystem
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UPCESystem", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Pass-through of the UPC-E system enum; no local state records the choice.
                return this.ocx.UPCESystem;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UPCESystem", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UPCESystem = value;
            }
        }

        /// <summary>
        /// Add an EAN/UPC Supplement to your barcode
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
        public virtual MidaDex._EANUPCSupplement EANUPCSupplement
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("EANUPCSupplement", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Selects the supplement kind; SupplementToEncode carries the data for it.
                return this.ocx.EANUPCSupplement;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("EANUPCSupplement", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EANUPCSupplement = value;
            }
        }

        /// <summary>
        /// Show human readable text in barcode or not
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual MidaDex._BarcodeShowText ShowText
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShowText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Enum returned as stored by the COM control.
                return this.ocx.ShowText;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ShowText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowText = value;
            }
        }

        /// <summary>
        /// Top margin of barcode in centimeters
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual float TopMarginCM
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TopMarginCM", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Centimeters per the summary; 0.5 here stays 0.5 on the COM side since no scaling
                // is applied.
                return this.ocx.TopMarginCM;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TopMarginCM", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TopMarginCM = value;
            }
        }

        /// <summary>
        /// Left margin of barcode in centimeters
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual float LeftMarginCM
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LeftMarginCM", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Same unit and pass-through rules as TopMarginCM.
                return this.ocx.LeftMarginCM;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LeftMarginCM", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LeftMarginCM = value;
            }
        }

        /// <summary>
        /// Codabar Start Character
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
        public virtual string CodabarStartCharacter
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CodabarStartCharacter", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Returned as a string even though a single character is meant; the wrapper does
                // not enforce length.
                return this.ocx.CodabarStartCharacter;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CodabarStartCharacter", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CodabarStartCharacter = value;
            }
        }

        /// <summary>
        /// Codabar Stop Character
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual string CodabarStopCharacter
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CodabarStopCharacter", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Same as CodabarStartCharacter: a string of any length is forwarded unchanged.
                return this.ocx.CodabarStopCharacter;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CodabarStopCharacter", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CodabarStopCharacter = value;
            }
        }

        /// <summary>
        /// EAN/UPC Supplement data
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(16)]
        public virtual string SupplementToEncode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SupplementToEncode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Supplement text read back from the COM control; used together with
                // EANUPCSupplement.
                return this.ocx.SupplementToEncode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SupplementToEncode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SupplementToEncode = value;
            }
        }

        /// <summary>
        /// Assign the image for the barcode
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(18)]
        [ComAliasName("stdole.IPictureDisp")]
        public virtual System.Drawing.Image Picture
        {
            // Unlike the colour properties there is no base fallback, so reading before attachment
            // throws.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Picture", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The COM control exposes an IPictureDisp, and the AxHost helper wraps it as a
                // System.Drawing.Image for the caller.
                return GetPictureFromIPicture(this.ocx.Picture);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Picture", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // GetIPictureFromPicture returns an object, so the cast to IPictureDisp matches
                // the COM property type.
                this.ocx.Picture = ((stdole.IPictureDisp)(GetIPictureFromPicture(value)));
            }
        }

        /// <summary>
        /// Use a fixed resolution for generation
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(19)]
        public virtual short FixedResolutionCM
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FixedResolutionCM", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // A short value straight from the COM control; no conversion between resolutions
                // is done here.
                return this.ocx.FixedResolutionCM;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FixedResolutionCM", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FixedResolutionCM = value;
            }
        }

        /// <summary>
        /// Determines if barcode data will interpret tilde as specail characters
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(26)]
        public virtual int ApplyTilde
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ApplyTilde", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Integer flag controlling tilde handling in the data, forwarded unchanged in both
                // directions.
                return this.ocx.ApplyTilde;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ApplyTilde", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ApplyTilde = value;
            }
        }

        /// <summary>
        /// X dimension of the barcode in thousandths of an inch
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(27)]
        public virtual float XDimensionMILS
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("XDimensionMILS", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Thousandths of an inch, so 10 here means 0.01 inch, about 0.254 mm; the wrapper
                // passes the number as is.
                return this.ocx.XDimensionMILS;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("XDimensionMILS", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.XDimensionMILS = value;
            }
        }

        /// <summary>
        /// No summary is present for this property; like the others it only forwards a float to the
        /// COM control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(28)]
        public virtual float CharacterGrouping
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CharacterGrouping", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharacterGrouping;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CharacterGrouping", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharacterGrouping = value;
            }
        }

        /// <summary>
        /// Forwards a float to the COM control with the same null guard and no local processing.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(29)]
        public virtual float WhiteBarIncrease
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("WhiteBarIncrease", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WhiteBarIncrease;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("WhiteBarIncrease", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WhiteBarIncrease = value;
            }
        }

        /// <summary>
        /// Horzontal bearer bar for the barcode
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(30)]
        public virtual float BearerBarHorizontal
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BearerBarHorizontal", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Float forwarded as is; the wrapper attaches no unit to it.
                return this.ocx.BearerBarHorizontal;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BearerBarHorizontal", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BearerBarHorizontal = value;
            }
        }

        /// <summary>
        /// Vertical bearer bar for the barcode
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(31)]
        public virtual float BearerBarVertical
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BearerBarVertical", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Same pass-through pattern as BearerBarHorizontal.
                return this.ocx.BearerBarVertical;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("BearerBarVertical", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BearerBarVertical = value;
            }
        }

        /// <summary>
        /// Top/Bottom margin for barcode text in centimeters
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(32)]
        public virtual float TextMarginCM
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TextMarginCM", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Centimeters per the summary; no conversion occurs here.
                return this.ocx.TextMarginCM;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TextMarginCM", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TextMarginCM = value;
            }
        }

        /// <summary>
        /// Tall bar height in centimeters for PostNet barcodes
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(33)]
        public virtual float PostnetHeightTallBar
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PostnetHeightTallBar", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Centimeters per the summary, forwarded without checking that it exceeds the
                // short bar height.
                return this.ocx.PostnetHeightTallBar;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PostnetHeightTallBar", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PostnetHeightTallBar = value;
            }
        }

        /// <summary>
        /// Short bar height in centimeters for PostNet barcodes
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(34)]
        public virtual float PostnetHeightShortBar
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PostnetHeightShortBar", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Forwarded independently of PostnetHeightTallBar; the wrapper does not compare
                // the two.
                return this.ocx.PostnetHeightShortBar;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PostnetHeightShortBar", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PostnetHeightShortBar = value;
            }
        }

        /// <summary>
        /// Determines whether the barcode can respond to user interaction
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(true)]
        [DispId(-514)]
        public override bool Enabled
        {
            // Mirrors BackColor: the COM control's state is read only when attached and ready,
            // otherwise the Windows Forms value is returned.
            get
            {
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    return this.ocx.Enabled;
                }
                return base.Enabled;
            }
            set
            {
                // Updating the base first also enables or disables the host window, independent of
                // whether the COM control exists yet.
                base.Enabled = value;
                if ((this.ocx != null))
                {
                    // Keeps the COM control's own Enabled flag in step with the host's.
                    this.ocx.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Method calls have no fallback; like the pass-through properties they throw until the
        /// control is attached.
        /// </summary>
        public virtual void SaveBarCode(string path)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SaveBarCode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The path goes to the COM control unchanged; nothing here checks it, resolves it or
            // creates folders.
            this.ocx.SaveBarCode(path);
        }

        /// <summary>
        /// Both pixel counts are forwarded as given, with no local check for zero or negative
        /// values.
        /// </summary>
        public virtual void SetPixelsXY(int xPixels, int yPixels)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetPixelsXY", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // No copy of the values is kept in this wrapper; later reads go back to the COM
            // control.
            this.ocx.SetPixelsXY(xPixels, yPixels);
        }

        /// <summary>
        /// Returns a .NET Image rather than the raw COM picture interface.
        /// </summary>
        public virtual System.Drawing.Image GetEnhWMF()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetEnhWMF", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The COM result is an IPictureDisp, converted by the same AxHost helper the Picture
            // getter uses.
            return GetPictureFromIPicture(this.ocx.GetEnhWMF());
        }

        /// <summary>
        /// The parameter is prefixed with @ because override is a C# keyword; the integer is
        /// forwarded unchanged.
        /// </summary>
        public virtual void OverrideSetPixels(int @override)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("OverrideSetPixels", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OverrideSetPixels(@override);
        }

        /// <summary>
        /// The path is handed over unchanged, as with SaveBarCode.
        /// </summary>
        public virtual void SaveEnhWMF(string path)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SaveEnhWMF", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SaveEnhWMF(path);
        }

        /// <summary>
        /// Value comes live from the COM control on each call.
        /// </summary>
        public virtual int GetXPixels()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetXPixels", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetXPixels();
        }

        /// <summary>
        /// Queried on each call like GetXPixels; nothing is cached.
        /// </summary>
        public virtual int GetYPixels()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetYPixels", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetYPixels();
        }

        /// <summary>
        /// Create sink helper function.
        /// </summary>
        protected override void CreateSink()
        {
            // Create the event hook helper class.
            try
            {
                // The sink must exist before the cookie, because the cookie's constructor advises
                // the connection point with it straight away.
                this.eventMulticaster = new AxBarCodeEventMulticaster(this);
                // ConnectionPointCookie looks up the connection point for _IBarCodeEvents on ocx
                // and registers the sink; it throws if ocx is null or the connection point cannot
                // be found, which lands in the catch below.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(MidaDex._IBarCodeEvents));
            }
            catch (System.Exception e)
            {
                // Debug.WriteLine compiles only into builds with DEBUG defined, so in other builds
                // a failed advise leaves no trace and the control runs without events.
                System.Diagnostics.Debug.WriteLine("");
                System.Diagnostics.Debug.WriteLine(("Unexpected exception attempting to advise the following connection point: _IBarCodeEvents"));
                System.Diagnostics.Debug.WriteLine(("\tException: " + e.GetType().FullName));
                System.Diagnostics.Debug.WriteLine(("\tMessage: " + e.Message));
                System.Diagnostics.Debug.WriteLine(("\tStack Trace: " + e.StackTrace));
                System.Diagnostics.Debug.WriteLine("");
            }
        }

        /// <summary>
        /// Detach sink helper function.
        /// </summary>
        protected override void DetachSink()
        {
            // Any exception from disconnecting is caught and written to debug output, so tearing
            // down the control does not throw from here.
            try
            {
                // Releases the advise made in CreateSink so the COM control stops holding and
                // calling the sink.
                this.cookie.Disconnect();
            }
            catch (System.Exception e)
            {
                // As in CreateSink, these lines only produce output in DEBUG builds.
                System.Diagnostics.Debug.WriteLine("");
                System.Diagnostics.Debug.WriteLine(("Unexpected exception attempting to unadvise the following connection point: _IBarCodeEvents"));
                System.Diagnostics.Debug.WriteLine(("\tException: " + e.GetType().FullName));
                System.Diagnostics.Debug.WriteLine(("\tMessage: " + e.Message));
                System.Diagnostics.Debug.WriteLine(("\tStack Trace: " + e.StackTrace));
                System.Diagnostics.Debug.WriteLine("");
            }
        }

        /// <summary>
        /// Attach interfaces helper function.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // Query for the activeX control's native interface.
            try
            {
                // GetOcx returns the raw COM object, and the cast performs the interface query for
                // IBarCode; if the object does not support it an exception is thrown and ocx keeps
                // its null value.
                this.ocx = ((MidaDex.IBarCode)(this.GetOcx()));
            }
            catch (System.Exception e)
            {
                // Failure is only written to debug output, so a caller learns of it later through
                // the null checks that throw InvalidActiveXStateException.
                System.Diagnostics.Debug.WriteLine("");
                System.Diagnostics.Debug.WriteLine("Unable to query for a native interface from the ActiveX control :IBarCode");
                System.Diagnostics.Debug.WriteLine(("\tException: " + e.GetType().FullName));
                System.Diagnostics.Debug.WriteLine(("\tMessage: " + e.Message));
                System.Diagnostics.Debug.WriteLine(("\tStack Trace: " + e.StackTrace));
                System.Diagnostics.Debug.WriteLine("");
            }
        }

    }

    /// <summary>
    /// _IBarCodeEvents Helper Class
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxBarCodeEventMulticaster : MidaDex._IBarCodeEvents
    {
        /// <summary>
        /// The hosting wrapper this sink was created for, set once in the constructor.
        /// </summary>
        private AxBarCode parent;

        /// <summary>
        /// Built by AxBarCode.CreateSink with the wrapper itself as parent; ClassInterfaceType.None
        /// above means COM sees the object only through the events interface it implements.
        /// </summary>
        public AxBarCodeEventMulticaster(AxBarCode parent)
        {
            this.parent = parent;
        }
    }
}
