using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;

namespace valbeRio
{
    public partial class PopupDesWindow : Window
    {
        /// <summary>
        /// Same as PopupWindow; XAML wires its button to CopyButton2_Click, so renaming needs both
        /// files.
        /// </summary>
        public PopupDesWindow(string resultText)
        {
            InitializeComponent();
            ResultTextBox.Text = resultText;
        }

        private void CopyButton2_Click(object sender, RoutedEventArgs e)
        {
            // Copies current box contents, edits included; an empty box or a clipboard held by
            // another process makes SetText throw, which is reported in place of the confirmation.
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
