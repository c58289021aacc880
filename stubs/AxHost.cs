// Stand-in for the framework's System.Windows.Forms.AxHost, which Mono leaves unimplemented (it throws from its
// constructor on) and which needs COM. It holds only what AxBarCode uses: when the window handle is created it
// creates the class of this assembly whose [Guid] is the CLSID, in place of the COM object, then attaches it.
// The OLE font and picture objects carry managed values, as 32-bit OLE handles cannot hold 64-bit pointers.
namespace System.Windows.Forms
{
    using System.Drawing;
    using System.Runtime.InteropServices;

    public abstract class AxHost : Control
    {
        private readonly Guid clsid;

        private object instance;

        protected AxHost(string clsid)
        {
            this.clsid = new Guid(clsid);
        }

        public enum ActiveXInvokeKind
        {
            MethodInvoke,
            PropertyGet,
            PropertySet
        }

        public new virtual bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        public object GetOcx()
        {
            return this.instance;
        }

        protected bool PropsValid()
        {
            return this.instance != null;
        }

        protected virtual void AttachInterfaces()
        {
        }

        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            if (this.instance == null)
            {
                this.instance = Activator.CreateInstance(Array.Find(typeof(AxHost).Assembly.GetTypes(), t => t.IsClass && t.GUID == this.clsid));
                this.AttachInterfaces();
                this.CreateSink();
            }
            base.OnHandleCreated(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (this.instance != null)
            {
                this.DetachSink();
                this.instance = null;
            }
            base.Dispose(disposing);
        }

        protected static Color GetColorFromOleColor(uint color)
        {
            return ColorTranslator.FromOle((int)color);
        }

        protected static uint GetOleColorFromColor(Color color)
        {
            return (uint)ColorTranslator.ToOle(color);
        }

        protected static object GetIFontFromFont(Font font)
        {
            return font == null ? null : new OleFont(font);
        }

        protected static Font GetFontFromIFont(object font)
        {
            return font == null ? null : OleFont.ToFont((stdole.IFontDisp)font);
        }

        protected static object GetIPictureFromPicture(Image image)
        {
            return image == null ? null : new OlePicture(image);
        }

        protected static Image GetPictureFromIPicture(object picture)
        {
            return picture == null ? null : ((OlePicture)picture).Image;
        }

        [AttributeUsage(AttributeTargets.Class)]
        public sealed class ClsidAttribute : Attribute
        {
            public ClsidAttribute(string clsid)
            {
                this.Value = clsid;
            }

            public string Value { get; }
        }

        public class InvalidActiveXStateException : Exception
        {
            public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
                : base(kind + " of " + name + " needs the ActiveX control, which has not been created")
            {
            }
        }

        public class ConnectionPointCookie
        {
            /// <summary>
            /// Only the sink's type is checked and no connection point is advised, so the control's
            /// events never reach the sink. The framework's cookie, by contrast, advises the
            /// source's connection point.
            /// </summary>
            public ConnectionPointCookie(object source, object sink, Type eventInterface)
            {
                if (!eventInterface.IsInstanceOfType(sink))
                {
                    throw new InvalidCastException("The sink does not implement " + eventInterface.FullName);
                }
            }

            // Without COM no connection point is advised, so there is nothing to release.
            public void Disconnect()
            {
            }
        }
    }

    internal class OleFont : stdole.IFontDisp
    {
        internal OleFont(Font font)
        {
            this.Name = font.Name;
            this.Size = (decimal)font.SizeInPoints;
            this.Bold = font.Bold;
            this.Italic = font.Italic;
            this.Underline = font.Underline;
            this.Strikethrough = font.Strikeout;
        }

        public string Name { get; set; }

        public decimal Size { get; set; }

        public bool Bold { get; set; }

        public bool Italic { get; set; }

        public bool Underline { get; set; }

        public bool Strikethrough { get; set; }

        /// <summary>
        /// Weight and Charset stay 0 here, and ToFont ignores them. An OLE font keeps Weight in
        /// step with Bold, at 700 for bold and 400 for normal.
        /// </summary>
        public short Weight { get; set; }

        public short Charset { get; set; }

        internal static Font ToFont(stdole.IFontDisp font)
        {
            FontStyle style = (font.Bold ? FontStyle.Bold : 0) | (font.Italic ? FontStyle.Italic : 0)
                | (font.Underline ? FontStyle.Underline : 0) | (font.Strikethrough ? FontStyle.Strikeout : 0);
            return new Font(font.Name, (float)font.Size, style);
        }
    }

    internal class OlePicture : stdole.IPictureDisp
    {
        internal OlePicture(Image image)
        {
            this.Image = image;
        }

        internal Image Image { get; }

        /// <summary>
        /// Every IPictureDisp member throws in this stub, whereas a COM picture reports its handle
        /// and size. Only the internal Image carries data, and GetPictureFromIPicture reads it
        /// back.
        /// </summary>
        public int Handle => throw new NotSupportedException();

        public int hPal { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        public short Type => throw new NotSupportedException();

        public int Width => throw new NotSupportedException();

        public int Height => throw new NotSupportedException();

        public void Render(int hdc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, IntPtr prcWBounds)
        {
            throw new NotSupportedException();
        }
    }
}
