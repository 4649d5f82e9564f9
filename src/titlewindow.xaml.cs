using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;

namespace valbeRio
{
    public partial class TitleWindow : Window
    {
        /// <summary>
        /// Displays generated text; its Copy button is wired in XAML to CopyButton3_Click.
        /// </summary>
        public TitleWindow(string resultText)
        {
            InitializeComponent();
            ResultTextBox.Text = resultText;
        }


        private void CopyButton3_Click(object sender, RoutedEventArgs e)
        {
            // SetText rejects an empty string, and a clipboard held by another process, so either
            // is reported here in place of the confirmation.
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
