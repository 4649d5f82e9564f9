using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;

namespace valbeRio
{
    public partial class PopupWindow : Window
    {
        /// <summary>
        /// Shows the given text in an editable box; the Copy button copies whatever the box holds
        /// when clicked, including user edits.
        /// </summary>
        public PopupWindow(string resultText)
        {
            InitializeComponent();
            ResultTextBox.Text = resultText;
        }

        private void CopyButton_Click(object sender, RoutedEventArgs e)
        {
            // Clipboard.SetText throws on an empty string, and throws when the clipboard is held
            // by another process; either failure is reported in place of the confirmation.
            try
            {
                Clipboard.SetText(ResultTextBox.Text);
                MessageBox.Show("Text copied to clipboard!", "Copy Successful");
            }
            catch (Exception ex) when (ex is ArgumentException || ex is COMException)
            {
                MessageBox.Show($"Text not copied: {ex.Message}", "Copy Failed");
            }
        }
    }
}
