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
            // SetText rejects an empty string, so an empty box throws here before the confirmation
            // shows.
            Clipboard.SetText(ResultTextBox.Text);
            MessageBox.Show("Text copied to clipboard!", "Copy Successful");
        }
    }
}
