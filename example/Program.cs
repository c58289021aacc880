/*
 * Saves the barcode of the first argument to an image file, using the symbology named by the
 * second argument and the path given by the third. Without arguments it prints usage and returns
 * 1. Otherwise the work runs in the form's Shown handler, which records any failure in exitCode
 * and then closes the form so that Application.Run returns.
 */
namespace BarCodeExample
{
    using System;
    using System.Windows.Forms;
    using AxMidaDex;

    /// <summary>
    /// BarCodeExample DATA [SYMBOLOGY] [OUTPUT]: hosts an AxBarCode on a form and saves the barcode of DATA.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: BarCodeExample DATA [SYMBOLOGY] [OUTPUT]");
                Console.WriteLine("SYMBOLOGY: " + string.Join(", ", Enum.GetNames(typeof(MidaDex._Symbology))) + " (default Code128)");
                Console.WriteLine("OUTPUT: a .bmp, .gif, .jpg or .png file (default barcode.png)");
                return 1;
            }
            int exitCode = 0;
            Form form = new Form();
            AxBarCode barCode = new AxBarCode();
            form.Controls.Add(barCode);
            // The control exists once the form is shown.
            form.Shown += (sender, e) =>
            {
                try
                {
                    string output = args.Length > 2 ? args[2] : "barcode.png";
                    // Symbology names match without regard to case, so "ean13" gives EAN13. An
                    // unknown name throws, and the catch below turns that into exit code 1.
                    barCode.SymbologyID = (MidaDex._Symbology)Enum.Parse(typeof(MidaDex._Symbology), args.Length > 1 ? args[1] : "Code128", true);
                    barCode.DataToEncode = args[0];
                    barCode.SaveBarCode(output);
                    Console.WriteLine(output + ": " + barCode.GetXPixels() + " x " + barCode.GetYPixels() + " pixels");
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    exitCode = 1;
                }
                // The form is closed on success and on failure alike, because Application.Run
                // would otherwise never return.
                form.Close();
            };
            Application.Run(form);
            return exitCode;
        }
    }
}
