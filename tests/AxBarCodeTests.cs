/*
 * Checks how AxBarCode wraps the BarCode control. The control is created when the hosting form is
 * shown and dropped when the form is disposed. Properties set on the wrapper reach the control and
 * read back, and colors set before creation stay on the wrapper. Members used before creation
 * throw InvalidActiveXStateException, naming the member and the kind of access. Host is shared
 * with the output tests.
 */
namespace AxInterop.MidaDex.Tests
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using AxMidaDex;
    using global::MidaDex;
    using Xunit;

    public class AxBarCodeTests
    {
        // An AxBarCode on a shown form, as a program hosts it: showing the form creates the control.
        internal static AxBarCode Host(Form form)
        {
            AxBarCode barCode = new AxBarCode();
            form.Controls.Add(barCode);
            form.Show();
            return barCode;
        }

        [Fact]
        public void WindowCreatesAndAttachesTheControl()
        {
            Form form = new Form();
            AxBarCode barCode = Host(form);
            BarCode control = Assert.IsType<BarCode>(barCode.GetOcx());
            barCode.DataToEncode = "HOSTED";
            Assert.Equal("HOSTED", control.DataToEncode);
            // Disposing the form disposes the controls it holds, and AxHost's Dispose then drops
            // the instance, so GetOcx gives null.
            form.Dispose();
            Assert.Null(barCode.GetOcx());
        }

        [Fact]
        public void PropertiesReachTheControlAndReadBack()
        {
            using (Form form = new Form())
            {
                AxBarCode barCode = Host(form);
                IBarCode control = (IBarCode)barCode.GetOcx();
                barCode.SymbologyID = _Symbology.EAN8;
                barCode.CodabarStopCharacter = "D";
                barCode.BarHeight = 2.5f;
                barCode.AddCheckDigit = 1;
                barCode.FixedResolutionCM = 100;
                // On the wrapper this property is CtlAutoSize, while on the control it is
                // AutoSize.
                barCode.CtlAutoSize = true;
                Assert.Equal(_Symbology.EAN8, control.SymbologyID);
                Assert.Equal("D", control.CodabarStopCharacter);
                Assert.Equal(2.5f, control.BarHeight);
                Assert.Equal(1, control.AddCheckDigit);
                Assert.Equal(100, control.FixedResolutionCM);
                Assert.True(control.AutoSize);
                Assert.Equal(_Symbology.EAN8, barCode.SymbologyID);
                Assert.True(barCode.CtlAutoSize);
            }
        }

        [Fact]
        public void LookIsKeptByTheHostThenGoesToTheControl()
        {
            using (Form form = new Form())
            {
                AxBarCode barCode = new AxBarCode();
                // No control exists yet, since the form has not been shown, so the wrapper itself
                // has to hold and return the color.
                barCode.BackColor = Color.Red;
                Assert.Equal(Color.Red.ToArgb(), barCode.BackColor.ToArgb());
                form.Controls.Add(barCode);
                form.Show();
                IBarCode control = (IBarCode)barCode.GetOcx();
                barCode.BackColor = Color.Yellow;
                barCode.ForeColor = Color.Navy;
                barCode.Font = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);
                barCode.Enabled = false;
                // OLE colors are laid out as 0x00BBGGRR. Yellow (R 255, G 255, B 0) therefore
                // becomes 0x00FFFF, and navy (R 0, G 0, B 128) becomes 0x800000.
                Assert.Equal(0x00FFFFu, control.BackColor);
                Assert.Equal(0x800000u, control.ForeColor);
                // The font is created in points, and OleFont copies SizeInPoints into a decimal,
                // so the size arrives as 14m.
                Assert.Equal(14m, control.Font.Size);
                Assert.True(control.Font.Bold);
                Assert.False(control.Enabled);
                Assert.Equal(Color.Yellow.ToArgb(), barCode.BackColor.ToArgb());
                Assert.Equal(Color.Navy.ToArgb(), barCode.ForeColor.ToArgb());
                Assert.Equal(14, barCode.Font.Size);
                Assert.True(barCode.Font.Bold);
                Assert.False(barCode.Enabled);
            }
        }

        [Fact]
        public void MembersThrowBeforeTheControlExists()
        {
            AxBarCode barCode = new AxBarCode();
            // A bare property read is not a valid statement in a lambda body. Calling ToString
            // makes the read a usable expression for the Action.
            AssertInvalidState("DataToEncode", "PropertyGet", () => barCode.DataToEncode.ToString());
            AssertInvalidState("BarHeight", "PropertySet", () => barCode.BarHeight = 1);
            AssertInvalidState("SaveBarCode", "MethodInvoke", () => barCode.SaveBarCode("x.png"));
        }

        // The test does not name AxHost: the library's stand-in and the framework's would clash (CS0433).
        private static void AssertInvalidState(string member, string kind, Action use)
        {
            Exception ex = Record.Exception(use);
            // The stub builds the message as kind, then "of", then name. A property read of
            // DataToEncode therefore reads "PropertyGet of DataToEncode ...".
            Assert.Equal("InvalidActiveXStateException", ex.GetType().Name);
            Assert.Contains(member, ex.Message);
            Assert.Contains(kind, ex.Message);
        }
    }
}
