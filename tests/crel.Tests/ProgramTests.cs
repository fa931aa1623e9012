using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System;
using Xunit;

namespace crel.Tests
{
    /// <summary>
    /// Under Mono on X11 only the process that wrote the clipboard serves it, so crel's own entry
    /// point runs inside this process. Console and clipboard are process-wide: keep every test in
    /// this one class, which xunit runs one test at a time.
    /// </summary>
    public class ProgramTests
    {
        static string RunCrel()
        {
            var output = new StringWriter();
            var original = Console.Out;
            Console.SetOut(output);
            try
            {
                Assembly.Load("crel").EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(original);
            }
            return output.ToString();
        }

        [Fact]
        public void RemovesEmptyAndWhitespaceLinesWhateverTheLineEndings()
        {
            Clipboard.SetText("one\r\n\r\n  \ntwo\n\t\rthree\r\r");

            string output = RunCrel();

            Assert.Equal(String.Join(Environment.NewLine, "one", "two", "three"), Clipboard.GetText());
            Assert.Contains("3 non-blank lines have been pasted to the clipboard.", output);
        }

        [Fact]
        public void ReportsClipboardWithoutText()
        {
            Clipboard.Clear();

            Assert.Contains("The clipboard does not currently contain any text data.", RunCrel());
        }

        [Fact]
        public void ReportsTextThatCouldNotBeRead()
        {
            Clipboard.SetDataObject(new DataObject(DataFormats.UnicodeText, ""));

            Assert.Contains("Error: Although the clipboard reports that it contains text data", RunCrel());
        }

        [Fact]
        public void ClearsClipboardWhenEveryLineIsBlank()
        {
            Clipboard.SetText(" \n\t\r\n");

            Assert.Contains("0 non-blank lines have been pasted to the clipboard.", RunCrel());
            Assert.False(Clipboard.ContainsText());
        }
    }
}
