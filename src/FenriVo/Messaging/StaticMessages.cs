using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FenriVo.Messaging
{
    /// <summary>
    /// The program's messages to the user: short one-line ones, ones with a title and detail, and
    /// a small Busy window shown while a slow call runs.
    /// </summary>
    public static class StaticMessages
    {
        public static string GoProFriendlyMsg = "Register with your name and licence key to unlock every feature, or ask for a trial key.";

        private const string SupportAddress = "support@licensing.example";

        public static class ShortMessages
        {
            public static void Error(string Text)
            {
                MessageBox.Show(Text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            public static void Info_OK(string Text)
            {
                MessageBox.Show(Text, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public static class Messages
        {
            public static void Error(string Title, string Detail)
            {
                // One blank line separates the title from the detail, e.g. "Failed", two new
                // lines, then "Disk full".
                ShortMessages.Error(Title + Globals.MessageParts.NewLine(2) + Detail);
            }

            public static void Info_OK(string Text)
            {
                ShortMessages.Info_OK(Text);
            }

            public static void EmailLicenseErrorToSupport(string LicUserName, string KeySent, string Message)
            {
                ActivationFailed("Your licence key could not be activated.", LicUserName, KeySent, Message);
            }

            public static void EmailTrialLicenseErrorToSupport(string LicUserName, string KeySent, string Message)
            {
                ActivationFailed("Your trial licence key could not be activated.", LicUserName, KeySent, Message);
            }

            /// <summary>
            /// No mail server is known, so nothing is sent: the user gets the details to send to
            /// support.
            /// </summary>
            private static void ActivationFailed(string Title, string LicUserName, string KeySent, string Message)
            {
                // Name and key each take their own line, followed by the message, a blank line,
                // and the address to write to.
                Error(Title, "Name: " + LicUserName + Globals.MessageParts.NewLine(1) + "Key: " + KeySent + Globals.MessageParts.NewLine(1) +
                             Message + Globals.MessageParts.NewLine(2) + "Please send these details to " + SupportAddress + ".");
            }
        }

        /// <summary>
        /// Only one Busy window exists at a time. Show closes any earlier one, and Close may be
        /// called when none is shown.
        /// </summary>
        public static class Busy
        {
            private static Form busyForm;

            public static void Show(string Text, IWin32Window Owner)
            {
                Close();
                busyForm = new Form();
                // It has no close button, so it stays until Close is called.
                busyForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                busyForm.ControlBox = false;
                busyForm.ShowInTaskbar = false;
                busyForm.Size = new Size(320, 90);
                busyForm.Text = Text;
                Label label = new Label();
                label.Dock = DockStyle.Fill;
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.Text = Text;
                busyForm.Controls.Add(label);
                // Shown modeless with an owner, so it stays above the owner and the caller carries
                // on at once.
                busyForm.Show(Owner);
                // Refresh paints the window now, not at the next pass of the message loop.
                busyForm.Refresh();
            }

            public static void Close()
            {
                if (busyForm != null)
                {
                    busyForm.Close();
                    busyForm = null;
                }
            }
        }
    }
}

namespace FenriVo.Messaging.Globals
{
    public static class MessageParts
    {
        /// <summary>
        /// A count of zero gives an empty string. A count below zero makes Enumerable.Repeat throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string NewLine(int Count)
        {
            return string.Concat(Enumerable.Repeat(Environment.NewLine, Count));
        }
    }
}
