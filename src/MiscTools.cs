using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RalveLia
{
    /// <summary>
    /// Helpers for showing text in a browser through a temporary file.
    /// </summary>
    internal static class MiscTools
    {
        /// <summary>
        /// Writes the text as UTF-8 to a temporary file and navigates the browser to it.
        /// </summary>
        /// <returns>The temporary file's name.</returns>
        internal static string SetBrowserText(string text, WebBrowser browser)
        {
            return SetBrowserText(text, browser, Encoding.UTF8);
        }

        /// <summary>
        /// Writes the text to a temporary XML file in the given encoding and navigates the browser
        /// to it; the caller deletes the file once the browser has navigated.
        /// </summary>
        /// <returns>The temporary file's name.</returns>
        internal static string SetBrowserText(string text, WebBrowser browser, Encoding encoding)
        {
            string fileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(fileName, text ?? string.Empty, encoding ?? Encoding.UTF8);
            browser.Navigate(fileName);
            return fileName;
        }

        /// <summary>
        /// Deletes a temporary file; a missing or locked file is left alone.
        /// </summary>
        internal static void DeleteTempFile(string fileName)
        {
            try
            {
                if (!string.IsNullOrEmpty(fileName))
                    File.Delete(fileName);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
