using System;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

namespace RalveLia.Tests
{
    /// <summary>
    /// Answers the modal dialogs that a call opens, the way a user does: a timer of the calling
    /// thread ticks in the dialog's own message loop, finds the dialog among the open forms and
    /// hands it to the answer, which sets its fields and clicks one of its buttons.
    /// </summary>
    internal static class Dialogs
    {
        /// <summary>
        /// Runs the call and answers the first TForm that it shows modally. Form stands for the
        /// dialogs that Mono draws itself (message boxes, file dialogs), whose types are not
        /// public. The answer may itself answer a dialog that it opens. What the answer throws
        /// closes its dialog and is thrown again here.
        /// </summary>
        internal static void Answer<TForm>(Action<TForm> answer, Action call) where TForm : Form
        {
            Exception failure = null;
            bool answered = false;
            int ticks = 0;
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    TForm dialog = Application.OpenForms.OfType<TForm>().LastOrDefault(f => f.Modal && f.Visible
                        && (typeof(TForm) != typeof(Form) || f.GetType().Assembly == typeof(Form).Assembly));
                    // Mono fills a file dialog from another thread, which fails once the dialog is
                    // gone; so a dialog is answered only after it has been shown for a while.
                    if (dialog == null || ++ticks < 4)
                    {
                        return;
                    }
                    timer.Stop();
                    answered = true;
                    try
                    {
                        answer(dialog);
                    }
                    catch (Exception e)
                    {
                        failure = e;
                        dialog.Close();
                    }
                };
                timer.Start();
                call();
            }
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
            Assert.True(answered, typeof(TForm).Name + " was not shown");
        }

        /// <summary>
        /// Clicks the dialog's button of that name.
        /// </summary>
        internal static void Click(Form dialog, string name)
        {
            ((Button)dialog.Controls.Find(name, true).Single()).PerformClick();
        }

        /// <summary>
        /// The text of Mono's message box.
        /// </summary>
        internal static string MessageText(Form messageBox)
        {
            return (string)messageBox.GetType().GetField("msgbox_text",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(messageBox);
        }

        /// <summary>
        /// Runs the call and answers the file dialog that it opens with the path. Mono's file
        /// dialogs open in the last folder kept in ~/.mono/mwf_config; when that folder is gone
        /// they open on the Desktop, which fails without ~/Desktop, so the dialog is first pointed
        /// at the tests' own folder.
        /// </summary>
        internal static void ChooseFile(string path, Action call)
        {
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue")
                .Invoke(null, new object[] { "FileDialog", "LastFolder", AppDomain.CurrentDomain.BaseDirectory });
            Answer<Form>(dialog => ChooseFile(dialog, path), call);
        }

        /// <summary>
        /// Types the path into Mono's open or save dialog and clicks its Open or Save button.
        /// </summary>
        private static void ChooseFile(Form fileDialog, string path)
        {
            fileDialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            fileDialog.AcceptButton.PerformClick();
        }
    }
}
