/*
 * Reads the clipboard text, drops lines that are empty or contain only whitespace, and writes the
 * rest back, reporting progress on the console. Main does all the work, and any exception it
 * raises is caught and printed as a message.
 */
using System.Windows.Forms;
using System.Linq;
using System;

namespace crel
{
    class Program
    {
        /// <summary>
        /// Clipboard access needs a single-threaded apartment, and without this attribute the
        /// clipboard calls throw.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Console.Out.WriteLine();
                Console.Out.WriteLine("crel - Clipboard Remove Empty Lines v1.0");
                Console.Out.WriteLine("By Jon Zallanex (http://www.jonzallanex.example/)");
                Console.Out.WriteLine();

                if (!Clipboard.ContainsText(TextDataFormat.Text) && !Clipboard.ContainsText(TextDataFormat.UnicodeText))
                {
                    Console.Out.WriteLine("The clipboard does not currently contain any text data.");
                    return;
                }

                string clipText = Clipboard.GetText();

                if (!String.IsNullOrEmpty(clipText))
                {
                    // Splitting on both CR and LF with empty entries removed handles CRLF, LF and
                    // CR endings alike, so "a\r\n\r\nb" yields just "a" and "b".
                    var lines = clipText.Split("\n\r".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // Lines holding only spaces or tabs are dropped as well.
                    var newLines = lines.Where(cl => !String.IsNullOrWhiteSpace(cl)).ToArray();

                    // Output always uses Environment.NewLine, so LF-only input comes back with
                    // CRLF endings on Windows. Empty text can't be set, so with no lines left the
                    // clipboard is cleared instead.
                    if (newLines.Length > 0)
                    {
                        Clipboard.SetText(String.Join(Environment.NewLine, newLines));
                    }
                    else
                    {
                        Clipboard.Clear();
                    }

                    Console.Out.WriteLine("Blank lines have been removed from the clipboard text.");
                    // Reports the kept count, which is zero when the clipboard was cleared.
                    Console.Out.WriteLine(newLines.Count() + " non-blank lines have been pasted to the clipboard.");
                }
                else
                {
                    Console.Out.WriteLine("Error: Although the clipboard reports that it contains text data, the data");
                    Console.Out.WriteLine("could not be successfully retreived.");
                }
            }
            catch (Exception ex)
            {
                Console.Out.WriteLine("An exception occurred: " + ex.Message);
            }
        }
    }
}
