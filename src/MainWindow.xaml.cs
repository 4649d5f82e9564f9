/*
 * Turns what an operator types into a support-case form into text and a spreadsheet row, varying
 * the layout by the company chosen in VariableComboBox. Picking a company collapses every optional
 * input panel and then reopens that company's set. Three buttons each read the text boxes directly
 * and pass them through a switch on the same combo value to build a short title, a shorter
 * description or a full case note, which is shown in a modal popup. A fourth button appends those
 * values as one row to a workbook on the desktop, using the library's non-commercial licence set
 * once when the class is first used.
 */
using OfficeOpenXml;
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace valbeRio
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Runs once, before the first MainWindow is built and so before any click handler can
        /// create an ExcelPackage. Recent versions of the spreadsheet library refuse to open or
        /// create a package until a licence context has been set, so this line must come before
        /// SendButton_Click ever runs.
        /// </summary>
        static MainWindow()
        {
            ExcelPackage.LicenseContext = LicenseContext.NonCommercial;
        }

        /// <summary>
        /// InitializeComponent loads the window's markup and assigns the named controls used below,
        /// such as VariableComboBox and the StackPanels. The handlers depend on those fields, so
        /// nothing in this class may touch a control before this call has returned.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs each time the operator picks a different company, and reshapes the form for that
        /// choice. It only changes which panels are visible; values already typed stay in their
        /// text boxes and are still read by the text builders even when their panel is collapsed.
        /// </summary>
        private void VariableComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The null-conditional guards a cleared selection: with no item picked, SelectedItem
            // is null and selectedCompany becomes null. ShowFieldsForCompany then reaches its
            // default branch, so the form is left with every optional panel collapsed.
            string selectedCompany = ((ComboBoxItem)VariableComboBox.SelectedItem)?.Content.ToString();
            // The order is required. ShowFieldsForCompany only ever sets panels to Visible, never
            // back to Collapsed. Without this reset, moving from Company5 to Company1 would leave
            // the company-name panel showing, because only Company5 opens it and Company1's branch
            // never touches it.
            HideAllFields();
            ShowFieldsForCompany(selectedCompany);
        }

        /// <summary>
        /// Collapses all twelve optional input panels, so each company starts from a blank layout.
        /// Collapsed, unlike Hidden, also frees the panel's space, so the visible fields close up
        /// without gaps. Any panel added to a company's set must also be listed here, or it will
        /// never be hidden again once shown.
        /// </summary>
        private void HideAllFields()
        {
            DescriptionStackPanel.Visibility = Visibility.Collapsed;
            CallbackStackPanel.Visibility = Visibility.Collapsed;
            UserIDStackPanel.Visibility = Visibility.Collapsed;
            NameStackPanel.Visibility = Visibility.Collapsed;
            KnowledgeStackPanel.Visibility = Visibility.Collapsed;
            MachineNameStackPanel.Visibility = Visibility.Collapsed;
            CompanyNameStackPanel.Visibility = Visibility.Collapsed;
            LocationStackPanel.Visibility = Visibility.Collapsed;
            VerifiedStackPanel.Visibility = Visibility.Collapsed;
            TroubleshootingStackPanel.Visibility = Visibility.Collapsed;
            ErrorMessageStackPanel.Visibility = Visibility.Collapsed;
            EscalTeamStackPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Reopens the panels that suit the chosen company, always after HideAllFields has
        /// collapsed them. The match is on the exact text of the combo item, so an item whose text
        /// is changed in the markup quietly falls through to the default case and leaves the form
        /// with no optional panels.
        /// </summary>
        private void ShowFieldsForCompany(string company)
        {
            switch (company)
            {
                // The base set is ten panels: description, callback, user ID, name, knowledge,
                // machine name, location, troubleshooting, error message and escalation team. It
                // leaves out the company-name and verification panels.
                case "Company1":
                    DescriptionStackPanel.Visibility = Visibility.Visible;
                    CallbackStackPanel.Visibility = Visibility.Visible;
                    UserIDStackPanel.Visibility = Visibility.Visible;
                    NameStackPanel.Visibility = Visibility.Visible;
                    KnowledgeStackPanel.Visibility = Visibility.Visible;
                    MachineNameStackPanel.Visibility = Visibility.Visible;
                    LocationStackPanel.Visibility = Visibility.Visible;
                    TroubleshootingStackPanel.Visibility = Visibility.Visible;
                    ErrorMessageStackPanel.Visibility = Visibility.Visible;
                    EscalTeamStackPanel.Visibility = Visibility.Visible;
                    break;

                // Same ten panels as Company1, plus the verification panel. No other branch opens
                // VerifiedStackPanel.
                case "Company2":
                    DescriptionStackPanel.Visibility = Visibility.Visible;
                    CallbackStackPanel.Visibility = Visibility.Visible;
                    UserIDStackPanel.Visibility = Visibility.Visible;
                    NameStackPanel.Visibility = Visibility.Visible;
                    KnowledgeStackPanel.Visibility = Visibility.Visible;
                    MachineNameStackPanel.Visibility = Visibility.Visible;
                    LocationStackPanel.Visibility = Visibility.Visible;
                    TroubleshootingStackPanel.Visibility = Visibility.Visible;
                    ErrorMessageStackPanel.Visibility = Visibility.Visible;
                    EscalTeamStackPanel.Visibility = Visibility.Visible;
                    VerifiedStackPanel.Visibility = Visibility.Visible;
                    break;
                // Eight panels: the base set without the user ID and machine name panels.
                case "Company3":
                    DescriptionStackPanel.Visibility = Visibility.Visible;
                    CallbackStackPanel.Visibility = Visibility.Visible;
                    KnowledgeStackPanel.Visibility = Visibility.Visible;
                    LocationStackPanel.Visibility = Visibility.Visible;
                    NameStackPanel.Visibility = Visibility.Visible;
                    TroubleshootingStackPanel.Visibility = Visibility.Visible;
                    ErrorMessageStackPanel.Visibility = Visibility.Visible;
                    EscalTeamStackPanel.Visibility = Visibility.Visible;
                    break;
                // Identical to the Company1 set.
                case "Company4":
                    DescriptionStackPanel.Visibility = Visibility.Visible;
                    CallbackStackPanel.Visibility = Visibility.Visible;
                    UserIDStackPanel.Visibility = Visibility.Visible;
                    NameStackPanel.Visibility = Visibility.Visible;
                    KnowledgeStackPanel.Visibility = Visibility.Visible;
                    MachineNameStackPanel.Visibility = Visibility.Visible;
                    LocationStackPanel.Visibility = Visibility.Visible;
                    TroubleshootingStackPanel.Visibility = Visibility.Visible;
                    ErrorMessageStackPanel.Visibility = Visibility.Visible;
                    EscalTeamStackPanel.Visibility = Visibility.Visible;
                    break;
                // The base ten plus the company-name panel; no other branch opens
                // CompanyNameStackPanel.
                case "Company5":
                    DescriptionStackPanel.Visibility = Visibility.Visible;
                    CallbackStackPanel.Visibility = Visibility.Visible;
                    UserIDStackPanel.Visibility = Visibility.Visible;
                    NameStackPanel.Visibility = Visibility.Visible;
                    KnowledgeStackPanel.Visibility = Visibility.Visible;
                    MachineNameStackPanel.Visibility = Visibility.Visible;
                    CompanyNameStackPanel.Visibility = Visibility.Visible;
                    LocationStackPanel.Visibility = Visibility.Visible;
                    TroubleshootingStackPanel.Visibility = Visibility.Visible;
                    ErrorMessageStackPanel.Visibility = Visibility.Visible;
                    EscalTeamStackPanel.Visibility = Visibility.Visible;
                    break;
                // Company6 through Company15 each open exactly the ten-panel base set, the same as
                // Company1 and Company4.
                case "Company6":
                    DescriptionStackPanel.Visibility = Visibility.Visible;
                    CallbackStackPanel.Visibility = Visibility.Visible;
                    UserIDStackPanel.Visibility = Visibility.Visible;
                    NameStackPanel.Visibility = Visibility.Visible;
                    KnowledgeStackPanel.Visibility = Visibility.Visible;
                    MachineNameStackPanel.Visibility = Visibility.Visible;
                    LocationStackPanel.Visibility = Visibility.Visible;
                    TroubleshootingStackPanel.Visibility = Visibility.Visible;
                    ErrorMessageStackPanel.Visibility = Visibility.Visible;
                    EscalTeamStackPanel.Visibility = Visibility.Visible;
                    break;
                case "Company7":
                    DescriptionStackPanel.Visibility = Visibility.Visible;
                    CallbackStackPanel.Visibility = Visibility.Visible;
                    UserIDStackPanel.Visibility = Visibility.Visible;
                    NameStackPanel.Visibility = Visibility.Visible;
                    KnowledgeStackPanel.Visibility = Visibility.Visible;
                    MachineNameStackPanel.Visibility = Visibility.Visible;
                    LocationStackPanel.Visibility = Visibility.Visible;
                    TroubleshootingStackPanel.Visibility = Visibility.Visible;
                    ErrorMessageStackPanel.Visibility = Visibility.Visible;
                    EscalTeamStackPanel.Visibility = Visibility.Visible;
                    break;
                case "Company8":
                    DescriptionStackPanel.Visibility = Visibility.Visible;
                    CallbackStackPanel.Visibility = Visibility.Visible;
                    UserIDStackPanel.Visibility = Visibility.Visible;
                    NameStackPanel.Visibility = Visibility.Visible;
                    KnowledgeStackPanel.Visibility = Visibility.Visible;
                    MachineNameStackPanel.Visibility = Visibility.Visible;
                    LocationStackPanel.Visibility = Visibility.Visible;
                    TroubleshootingStackPanel.Visibility = Visibility.Visible;
                    ErrorMessageStackPanel.Visibility = Visibility.Visible;
                    EscalTeamStackPanel.Visibility = Visibility.Visible;
                    break;
                case "Company9":
                    DescriptionStackPanel.Visibility = Visibility.Visible;
                    CallbackStackPanel.Visibility = Visibility.Visible;
                    UserIDStackPanel.Visibility = Visibility.Visible;
                    NameStackPanel.Visibility = Visibility.Visible;
                    KnowledgeStackPanel.Visibility = Visibility.Visible;
                    MachineNameStackPanel.Visibility = Visibility.Visible;
                    LocationStackPanel.Visibility = Visibility.Visible;
                    TroubleshootingStackPanel.Visibility = Visibility.Visible;
                    ErrorMessageStackPanel.Visibility = Visibility.Visible;
                    EscalTeamStackPanel.Visibility = Visibility.Visible;
                    break;
                case "Company10":
                    DescriptionStackPanel.Visibility = Visibility.Visible;
                    CallbackStackPanel.Visibility = Visibility.Visible;
                    UserIDStackPanel.Visibility = Visibility.Visible;
                    NameStackPanel.Visibility = Visibility.Visible;
                    KnowledgeStackPanel.Visibility = Visibility.Visible;
                    MachineNameStackPanel.Visibility = Visibility.Visible;
                    LocationStackPanel.Visibility = Visibility.Visible;
                    TroubleshootingStackPanel.Visibility = Visibility.Visible;
                    ErrorMessageStackPanel.Visibility = Visibility.Visible;
                    EscalTeamStackPanel.Visibility = Visibility.Visible;
                    break;
                case "Company11":
                    DescriptionStackPanel.Visibility = Visibility.Visible;
                    CallbackStackPanel.Visibility = Visibility.Visible;
                    UserIDStackPanel.Visibility = Visibility.Visible;
                    NameStackPanel.Visibility = Visibility.Visible;
                    KnowledgeStackPanel.Visibility = Visibility.Visible;
                    MachineNameStackPanel.Visibility = Visibility.Visible;
                    LocationStackPanel.Visibility = Visibility.Visible;
                    TroubleshootingStackPanel.Visibility = Visibility.Visible;
                    ErrorMessageStackPanel.Visibility = Visibility.Visible;
                    EscalTeamStackPanel.Visibility = Visibility.Visible;
                    break;
                case "Company12":
                    DescriptionStackPanel.Visibility = Visibility.Visible;
                    CallbackStackPanel.Visibility = Visibility.Visible;
                    UserIDStackPanel.Visibility = Visibility.Visible;
                    NameStackPanel.Visibility = Visibility.Visible;
                    KnowledgeStackPanel.Visibility = Visibility.Visible;
                    MachineNameStackPanel.Visibility = Visibility.Visible;
                    LocationStackPanel.Visibility = Visibility.Visible;
                    TroubleshootingStackPanel.Visibility = Visibility.Visible;
                    ErrorMessageStackPanel.Visibility = Visibility.Visible;
                    EscalTeamStackPanel.Visibility = Visibility.Visible;
                    break;
                case "Company13":
                    DescriptionStackPanel.Visibility = Visibility.Visible;
                    CallbackStackPanel.Visibility = Visibility.Visible;
                    UserIDStackPanel.Visibility = Visibility.Visible;
                    NameStackPanel.Visibility = Visibility.Visible;
                    KnowledgeStackPanel.Visibility = Visibility.Visible;
                    MachineNameStackPanel.Visibility = Visibility.Visible;
                    LocationStackPanel.Visibility = Visibility.Visible;
                    TroubleshootingStackPanel.Visibility = Visibility.Visible;
                    ErrorMessageStackPanel.Visibility = Visibility.Visible;
                    EscalTeamStackPanel.Visibility = Visibility.Visible;
                    break;
                case "Company14":
                    DescriptionStackPanel.Visibility = Visibility.Visible;
                    CallbackStackPanel.Visibility = Visibility.Visible;
                    UserIDStackPanel.Visibility = Visibility.Visible;
                    NameStackPanel.Visibility = Visibility.Visible;
                    KnowledgeStackPanel.Visibility = Visibility.Visible;
                    MachineNameStackPanel.Visibility = Visibility.Visible;
                    LocationStackPanel.Visibility = Visibility.Visible;
                    TroubleshootingStackPanel.Visibility = Visibility.Visible;
                    ErrorMessageStackPanel.Visibility = Visibility.Visible;
                    EscalTeamStackPanel.Visibility = Visibility.Visible;
                    break;
                case "Company15":
                    DescriptionStackPanel.Visibility = Visibility.Visible;
                    CallbackStackPanel.Visibility = Visibility.Visible;
                    UserIDStackPanel.Visibility = Visibility.Visible;
                    NameStackPanel.Visibility = Visibility.Visible;
                    KnowledgeStackPanel.Visibility = Visibility.Visible;
                    MachineNameStackPanel.Visibility = Visibility.Visible;
                    LocationStackPanel.Visibility = Visibility.Visible;
                    TroubleshootingStackPanel.Visibility = Visibility.Visible;
                    ErrorMessageStackPanel.Visibility = Visibility.Visible;
                    EscalTeamStackPanel.Visibility = Visibility.Visible;
                    break;
                // Null or any unrecognised text lands here and opens nothing, leaving the form as
                // HideAllFields left it.
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the one-line case title from three inputs: name, the affected application or
        /// hardware, and the issue. Unlike the other buttons it reads AHTextBox and IssueTextBox,
        /// which feed only the title and the spreadsheet row.
        /// </summary>
        private void TitleButton_Click(object sender, RoutedEventArgs e)
        {
            // Get text from each TextBox
            string name = NameTextBox.Text;
            string apphard = AHTextBox.Text;
            string issue = IssueTextBox.Text;

            // The finished title is handed to TitleWindow, and ShowDialog keeps that window modal.
            // This handler does not return, and the main window takes no input, until the popup is
            // closed.
            TitleWindow popupWindow = new TitleWindow(GetResultTitText(name, apphard, issue));
            popupWindow.ShowDialog();
        }

        /// <summary>
        /// Chooses a title format from the current combo text and passes only the arguments that
        /// format uses. With no company selected, the title reads "Invalid company selection"
        /// rather than an empty string.
        /// </summary>
        private string GetResultTitText(string name, string apphard, string issue)
        {
            // The selection is read again here rather than passed in, so the title always matches
            // the combo's state at the moment of the click.
            string selectedCompany = ((ComboBoxItem)VariableComboBox.SelectedItem)?.Content.ToString();
            switch (selectedCompany)
            {
                // For name "Tester", apphard "Printer" and issue "no output", Company1 yields
                // "Tester reports issue with Printer, no output". Company4 produces the same text.
                case "Company1":
                    return GetFentatraResultTitText(name, apphard, issue);
                // Company2 drops the name: "Printer - no output". Company9 uses the same dash
                // format through its own method.
                case "Company2":
                    return GetValvolixResultTitText(apphard, issue);
                // Company3 separates the two parts with a pipe: "Printer | no output".
                case "Company3":
                    return GetIxnovikResultTitText(apphard, issue);
                case "Company4":
                    return GetSubzeroResultTitText(name, apphard, issue);
                // Company5 uses only the issue and ignores both the name and the application
                // boxes, so its title reads "The user said no output".
                case "Company5":
                    return GetPELDATRAResultTitText(issue);
                case "Company6":
                    return GetRENLAZAResultTitText(name, issue);
                // Company7 goes through the same formatter as Company6, so both give "Tester
                // reports no output".
                case "Company7":
                    return GetRENLAZAResultTitText(name, issue);
                // Company8 joins the two parts with a comma: "Printer, no output".
                case "Company8":
                    return GetWIPResultTitText(apphard, issue);
                case "Company9":
                    return GetMFResultTitText(apphard, issue);
                case "Company10":
                    return GetVELMERAResultTitText(name, issue);
                case "Company11":
                    return GetDResultTitText(name, issue);
                // Company12 ignores the name and application and puts a fixed prefix before the
                // issue: "PDS - no output".
                case "Company12":
                    return GetBTResultTitText(issue);
                case "Company13":
                    return GetDALSAREXResultTitText(name, issue);
                case "Company14":
                    return GetAResultTitText(name, issue);
                case "Company15":
                    return GetSResultTitText(name, issue);
                // The default covers a null selection as well as unknown text.
                default:
                    return "Invalid company selection";
            }
        }

        /// <summary>
        /// Plain interpolation: empty inputs are not skipped. With an empty name the result begins
        /// with a space, " reports issue with Printer, no output".
        /// </summary>
        private string GetFentatraResultTitText(string name, string apphard, string issue)
        {
            return $"{name} reports issue with {apphard}, {issue}";
        }

        /// <summary>
        /// With an empty application box the result starts with the separator: " - no output".
        /// </summary>
        private string GetValvolixResultTitText(string apphard, string issue)
        {
            return $"{apphard} - {issue}";
        }

        private string GetIxnovikResultTitText(string apphard, string issue)
        {
            return $"{apphard} | {issue}";
        }

        private string GetSubzeroResultTitText(string name, string apphard, string issue)
        {
            return $"{name} reports issue with {apphard}, {issue}";
        }

        /// <summary>
        /// Only the issue is inserted; the fixed lead-in text appears even when the issue box is
        /// empty.
        /// </summary>
        private string GetPELDATRAResultTitText(string issue)
        {
            return $"The user said {issue}";
        }

        /// <summary>
        /// With name "Tester" and an empty issue this returns "Tester reports " with a trailing
        /// space, since nothing is trimmed or skipped.
        /// </summary>
        private string GetRENLAZAResultTitText(string name, string issue)
        {
            return $"{name} reports {issue}";
        }

        private string GetDORRIVIOResultTitText(string name, string issue)
        {
            return $"{name} reports {issue}";
        }

        /// <summary>
        /// The comma separator appears even when either side is empty, for example ", no output".
        /// </summary>
        private string GetWIPResultTitText(string apphard, string issue)
        {
            return $"{apphard}, {issue}";
        }

        private string GetMFResultTitText(string apphard, string issue)
        {
            return $"{apphard} - {issue}";
        }

        private string GetVELMERAResultTitText(string name, string issue)
        {
            return $"{name} reports {issue}";
        }

        /// <summary>
        /// The same "name reports issue" format as the Company6 and Company10 paths, kept as a
        /// separate method so the Company11 title can change without affecting the others.
        /// </summary>
        private string GetDResultTitText(string name, string issue)
        {
            return $"{name} reports {issue}";
        }

        private string GetBTResultTitText(string issue)
        {
            // The prefix is fixed text; only the issue comes from the form.
            return $"PDS - {issue}";
        }

        private string GetDALSAREXResultTitText(string name, string issue)
        {
            return $"{name} reports {issue}";
        }

        private string GetAResultTitText(string name, string issue)
        {
            return $"{name} reports {issue}";
        }

        private string GetSResultTitText(string name, string issue)
        {
            return $"{name} reports {issue}";
        }

        /// <summary>
        /// Builds the shorter description note: contact, identity, location and problem details,
        /// without the knowledge reference, troubleshooting, resolution or escalation lines that
        /// StartButton_Click adds.
        /// </summary>
        private void DesButton_Click(object sender, RoutedEventArgs e)
        {
            // Get text from each TextBox
            string contactMethod = ((ComboBoxItem)ContactMethodComboBox.SelectedItem)?.Content.ToString();
            // Every box is read whether or not its panel is visible, so text typed for an earlier
            // company can still appear. GetResultText2 decides per company which of these values
            // are printed.
            string callbackNumber = CallbackNumberTextBox.Text;
            string userID = UserIDTextBox.Text;
            string name = NameTextBox.Text;
            string errorMessage = ErrorMessageTextBox.Text;
            string machineName = MachineNameTextBox.Text;
            string companyName = CompanyNameTextBox.Text;
            string location = LocationTextBox.Text;
            string description = DescriptionTextBox.Text;
            string verify = VerifyTextBox.Text;

            // The full note goes to PopupDesWindow, shown modally like the other popups. Only the
            // popup's class differs from StartButton_Click.
            PopupDesWindow popupWindow = new PopupDesWindow(GetResultText2(contactMethod, callbackNumber, userID, name, errorMessage, machineName, companyName, location, description, verify));
            popupWindow.ShowDialog();
        }

        /// <summary>
        /// Collects every case field, including the escalation checkbox and resolution, and shows
        /// the full case note for the selected company.
        /// </summary>
        private void StartButton_Click(object sender, RoutedEventArgs e)
        {
            // Get text from each TextBox
            string contactMethod = ((ComboBoxItem)ContactMethodComboBox.SelectedItem)?.Content.ToString();
            string callbackNumber = CallbackNumberTextBox.Text;
            string kaValue = KnowledgeTextBox.Text;
            string userID = UserIDTextBox.Text;
            string name = NameTextBox.Text;
            string errorMessage = ErrorMessageTextBox.Text;
            string machineName = MachineNameTextBox.Text;
            string companyName = CompanyNameTextBox.Text;
            string location = LocationTextBox.Text;
            string description = DescriptionTextBox.Text;
            string verify = VerifyTextBox.Text;
            string troubleshooting = TroubleshootingTextBox.Text;
            // IsChecked is a nullable bool because a CheckBox can be indeterminate; null is
            // treated as not escalated, so the resolution text is used.
            bool escalated = EscalatedCheckBox.IsChecked ?? false;
            // Resolution is read even when escalated is true, but GetResultText ignores it in that
            // case.
            string resolution = ResolutionTextBox.Text;
            string escalteam = EscalTeamTextBox.Text;

            // Create the result text based on the selected company
            string resultText = GetResultText(contactMethod, callbackNumber, kaValue, userID, name, errorMessage, machineName, companyName, location, description, verify, troubleshooting, escalated, resolution, escalteam);

            // Create the popup window and display the result
            PopupWindow popupWindow = new PopupWindow(resultText);
            // Modal, like the other popups: nothing further happens in the main window until it is
            // closed.
            popupWindow.ShowDialog();
        }

        /// <summary>
        /// Produces the full case note, one line per field, with each company's branch setting the
        /// order, the labels and which fields appear. Optional lines are skipped when their value
        /// is null or empty. The contact line and the escalation-or-resolution line are added
        /// unconditionally. AppendLine ends every line with the platform newline, so the result
        /// always ends with a line break.
        /// </summary>
        private string GetResultText(string contactMethod, string callbackNumber, string kaValue, string userID, string name, string errorMessage, string machineName, string companyName, string location, string description, string verify, string troubleshooting, bool escalated, string resolution, string escalteam)
        {
            // As in GetResultTitText, the company is read live from the combo instead of being
            // passed in.
            string selectedCompany = ((ComboBoxItem)VariableComboBox.SelectedItem)?.Content.ToString();
            switch (selectedCompany)
            {
                // Example for Company1, with contact "Call", name "Tester", description "no
                // output" and everything else empty, not escalated: "Inbound Call", "Name:
                // Tester", "Description: User Tester reports no output", then an empty line,
                // because the resolution line is still appended.
                case "Company1":
                    StringBuilder fentatraBuilder = new StringBuilder();
                    // Always written. A null contactMethod, when no contact item is picked,
                    // interpolates as nothing and leaves "Inbound " with a trailing space.
                    fentatraBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) fentatraBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) fentatraBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(kaValue)) fentatraBuilder.AppendLine($"KA used: {kaValue}");
                    // The description line embeds name independently of the Name line. With an
                    // empty name it reads "Description: User  reports no output", with two spaces
                    // between the words.
                    if (!string.IsNullOrEmpty(description)) fentatraBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) fentatraBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) fentatraBuilder.AppendLine($"Location: {location}");
                    // The label is followed by a newline, so the troubleshooting text starts on a
                    // line of its own. Any line breaks inside that text are kept as typed.
                    if (!string.IsNullOrEmpty(troubleshooting)) fentatraBuilder.AppendLine($"Troubleshooting: \n{troubleshooting}");
                    // Always appended: "Escalated ticket" when the box is checked, otherwise the
                    // resolution text. An empty resolution therefore gives a blank line rather
                    // than a skipped one.
                    fentatraBuilder.AppendLine($"{(escalated ? "Escalated ticket" : resolution)}");
                    // Printed whenever the escalation team box has text, even if the escalated box
                    // is unchecked.
                    if (!string.IsNullOrEmpty(escalteam)) fentatraBuilder.AppendLine($"Escalation team: {escalteam}");
                    return fentatraBuilder.ToString();
                // Company2 adds machine name, company name and user ID, and labels the knowledge
                // reference "KCS used". It is the only branch here that prints companyName.
                case "Company2":
                    StringBuilder valvolixBuilder = new StringBuilder();
                    valvolixBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) valvolixBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) valvolixBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(machineName)) valvolixBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(companyName)) valvolixBuilder.AppendLine($"Company name: {companyName}");
                    if (!string.IsNullOrEmpty(kaValue)) valvolixBuilder.AppendLine($"KCS used: {kaValue}");
                    if (!string.IsNullOrEmpty(userID)) valvolixBuilder.AppendLine($"UserID: {userID}");
                    if (!string.IsNullOrEmpty(location)) valvolixBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(description)) valvolixBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) valvolixBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(troubleshooting)) valvolixBuilder.AppendLine($"Troubleshooting: \n{troubleshooting}");
                    valvolixBuilder.AppendLine($"{(escalated ? "Escalated ticket" : resolution)}");
                    if (!string.IsNullOrEmpty(escalteam)) valvolixBuilder.AppendLine($"Escalation team: {escalteam}");
                    return valvolixBuilder.ToString();
                // Company3 labels the knowledge line "KB used", and the user ID and machine name
                // lines print if filled, even though this company's panels for them are collapsed.
                case "Company3":
                    StringBuilder ixnovikBuilder = new StringBuilder();
                    ixnovikBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) ixnovikBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) ixnovikBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(kaValue)) ixnovikBuilder.AppendLine($"KB used: {kaValue}");
                    if (!string.IsNullOrEmpty(userID)) ixnovikBuilder.AppendLine($"UserID: {userID}");
                    if (!string.IsNullOrEmpty(machineName)) ixnovikBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(location)) ixnovikBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(description)) ixnovikBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) ixnovikBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(troubleshooting)) ixnovikBuilder.AppendLine($"Troubleshooting: \n{troubleshooting}");
                    ixnovikBuilder.AppendLine($"{(escalated ? "Escalated ticket" : resolution)}");
                    if (!string.IsNullOrEmpty(escalteam)) ixnovikBuilder.AppendLine($"Escalation team: {escalteam}");
                    return ixnovikBuilder.ToString();
                // Same fields as Company3, but the machine name line comes before the knowledge
                // line.
                case "Company4":
                    StringBuilder subzeroBuilder = new StringBuilder();
                    subzeroBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) subzeroBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) subzeroBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(machineName)) subzeroBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(kaValue)) subzeroBuilder.AppendLine($"KB used: {kaValue}");
                    if (!string.IsNullOrEmpty(userID)) subzeroBuilder.AppendLine($"UserID: {userID}");
                    if (!string.IsNullOrEmpty(location)) subzeroBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(description)) subzeroBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) subzeroBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(troubleshooting)) subzeroBuilder.AppendLine($"Troubleshooting: \n{troubleshooting}");
                    subzeroBuilder.AppendLine($"{(escalated ? "Escalated ticket" : resolution)}");
                    if (!string.IsNullOrEmpty(escalteam)) subzeroBuilder.AppendLine($"Escalation team: {escalteam}");
                    return subzeroBuilder.ToString();
                // Same fields and order as Company3. The company-name box opened for Company5 is
                // not printed in this note.
                case "Company5":
                    StringBuilder peldatraBuilder = new StringBuilder();
                    peldatraBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) peldatraBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) peldatraBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(kaValue)) peldatraBuilder.AppendLine($"KB used: {kaValue}");
                    if (!string.IsNullOrEmpty(userID)) peldatraBuilder.AppendLine($"UserID: {userID}");
                    if (!string.IsNullOrEmpty(machineName)) peldatraBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(location)) peldatraBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(description)) peldatraBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) peldatraBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(troubleshooting)) peldatraBuilder.AppendLine($"Troubleshooting: \n{troubleshooting}");
                    peldatraBuilder.AppendLine($"{(escalated ? "Escalated ticket" : resolution)}");
                    if (!string.IsNullOrEmpty(escalteam)) peldatraBuilder.AppendLine($"Escalation team: {escalteam}");
                    return peldatraBuilder.ToString();
                // Company6 puts the bare user ID, with no label, on the very first line, above the
                // contact line. It is the only branch with different closing wording.
                case "Company6":
                    StringBuilder renlazaBuilder = new StringBuilder();
                    if (!string.IsNullOrEmpty(userID)) renlazaBuilder.AppendLine($"{userID}");
                    renlazaBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) renlazaBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) renlazaBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(kaValue)) renlazaBuilder.AppendLine($"KB used: {kaValue}");
                    if (!string.IsNullOrEmpty(machineName)) renlazaBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) renlazaBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) renlazaBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) renlazaBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(troubleshooting)) renlazaBuilder.AppendLine($"Troubleshooting: \n{troubleshooting}");
                    // When escalated, this company's note says "Assigned ticket to queue" instead
                    // of "Escalated ticket"; the spreadsheet row still stores "Escalated ticket".
                    renlazaBuilder.AppendLine($"{(escalated ? "Assigned ticket to queue" : resolution)}");
                    // The team line uses "Paged ticket to:" instead of an "Escalation team" label.
                    if (!string.IsNullOrEmpty(escalteam)) renlazaBuilder.AppendLine($"Paged ticket to: {escalteam}");
                    return renlazaBuilder.ToString();
                // Same layout as Company6, including the leading bare user ID, but with the
                // standard escalation wording, "KA used" as the knowledge label and "Escalation
                // Team" with a capital T.
                case "Company7":
                    StringBuilder dorrivioBuilder = new StringBuilder();
                    if (!string.IsNullOrEmpty(userID)) dorrivioBuilder.AppendLine($"{userID}");
                    dorrivioBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) dorrivioBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) dorrivioBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(kaValue)) dorrivioBuilder.AppendLine($"KA used: {kaValue}");
                    if (!string.IsNullOrEmpty(machineName)) dorrivioBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) dorrivioBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) dorrivioBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) dorrivioBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(troubleshooting)) dorrivioBuilder.AppendLine($"Troubleshooting: \n{troubleshooting}");
                    dorrivioBuilder.AppendLine($"{(escalated ? "Escalated ticket" : resolution)}");
                    if (!string.IsNullOrEmpty(escalteam)) dorrivioBuilder.AppendLine($"Escalation Team: {escalteam}");
                    return dorrivioBuilder.ToString();
                // Same as Company7 except the knowledge label, which is "KB used".
                case "Company8":
                    StringBuilder dalbevexBuilder = new StringBuilder();
                    if (!string.IsNullOrEmpty(userID)) dalbevexBuilder.AppendLine($"{userID}");
                    dalbevexBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) dalbevexBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) dalbevexBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(kaValue)) dalbevexBuilder.AppendLine($"KB used: {kaValue}");
                    if (!string.IsNullOrEmpty(machineName)) dalbevexBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) dalbevexBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) dalbevexBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) dalbevexBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(troubleshooting)) dalbevexBuilder.AppendLine($"Troubleshooting: \n{troubleshooting}");
                    dalbevexBuilder.AppendLine($"{(escalated ? "Escalated ticket" : resolution)}");
                    if (!string.IsNullOrEmpty(escalteam)) dalbevexBuilder.AppendLine($"Escalation Team: {escalteam}");
                    return dalbevexBuilder.ToString();
                // From here on the user ID is a labelled "UserID:" line after the knowledge line
                // rather than a bare first line. Company9 uses "KA used".
                case "Company9":
                    StringBuilder syrorioBuilder = new StringBuilder();
                    syrorioBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) syrorioBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) syrorioBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(kaValue)) syrorioBuilder.AppendLine($"KA used: {kaValue}");
                    if (!string.IsNullOrEmpty(userID)) syrorioBuilder.AppendLine($"UserID: {userID}");
                    if (!string.IsNullOrEmpty(machineName)) syrorioBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) syrorioBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) syrorioBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) syrorioBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(troubleshooting)) syrorioBuilder.AppendLine($"Troubleshooting: \n{troubleshooting}");
                    syrorioBuilder.AppendLine($"{(escalated ? "Escalated ticket" : resolution)}");
                    if (!string.IsNullOrEmpty(escalteam)) syrorioBuilder.AppendLine($"Escalation team: {escalteam}");
                    return syrorioBuilder.ToString();
                // Same fields and order as Company9, with "KB used" as the knowledge label.
                case "Company10":
                    StringBuilder velmeraBuilder = new StringBuilder();
                    velmeraBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) velmeraBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) velmeraBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(kaValue)) velmeraBuilder.AppendLine($"KB used: {kaValue}");
                    if (!string.IsNullOrEmpty(userID)) velmeraBuilder.AppendLine($"UserID: {userID}");
                    if (!string.IsNullOrEmpty(machineName)) velmeraBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) velmeraBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) velmeraBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) velmeraBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(troubleshooting)) velmeraBuilder.AppendLine($"Troubleshooting: \n{troubleshooting}");
                    velmeraBuilder.AppendLine($"{(escalated ? "Escalated ticket" : resolution)}");
                    if (!string.IsNullOrEmpty(escalteam)) velmeraBuilder.AppendLine($"Escalation team: {escalteam}");
                    return velmeraBuilder.ToString();
                // Same as Company9 apart from the knowledge label, "SOL used".
                case "Company11":
                    StringBuilder garlanorBuilder = new StringBuilder();
                    garlanorBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) garlanorBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) garlanorBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(kaValue)) garlanorBuilder.AppendLine($"SOL used: {kaValue}");
                    if (!string.IsNullOrEmpty(userID)) garlanorBuilder.AppendLine($"UserID: {userID}");
                    if (!string.IsNullOrEmpty(machineName)) garlanorBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) garlanorBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) garlanorBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) garlanorBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(troubleshooting)) garlanorBuilder.AppendLine($"Troubleshooting: \n{troubleshooting}");
                    garlanorBuilder.AppendLine($"{(escalated ? "Escalated ticket" : resolution)}");
                    if (!string.IsNullOrEmpty(escalteam)) garlanorBuilder.AppendLine($"Escalation team: {escalteam}");
                    return garlanorBuilder.ToString();
                // Company12 uses "KBS used" and is the only branch that prints the verification
                // text. Its line comes after location and before troubleshooting.
                case "Company12":
                    StringBuilder selbevikBuilder = new StringBuilder();
                    selbevikBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) selbevikBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) selbevikBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(kaValue)) selbevikBuilder.AppendLine($"KBS used: {kaValue}");
                    if (!string.IsNullOrEmpty(userID)) selbevikBuilder.AppendLine($"UserID: {userID}");
                    if (!string.IsNullOrEmpty(machineName)) selbevikBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) selbevikBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) selbevikBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) selbevikBuilder.AppendLine($"Location: {location}");
                    // Printed whenever VerifyTextBox has text; that box's panel is opened only for
                    // Company2, so text can reach this line from a layout picked earlier.
                    if (!string.IsNullOrEmpty(verify)) selbevikBuilder.AppendLine($"Verified user with: {verify}");
                    if (!string.IsNullOrEmpty(troubleshooting)) selbevikBuilder.AppendLine($"Troubleshooting: \n{troubleshooting}");
                    selbevikBuilder.AppendLine($"{(escalated ? "Escalated ticket" : resolution)}");
                    if (!string.IsNullOrEmpty(escalteam)) selbevikBuilder.AppendLine($"Escalation team: {escalteam}");
                    return selbevikBuilder.ToString();
                // Same fields, order and "KA used" label as Company9.
                case "Company13":
                    StringBuilder dalsarexBuilder = new StringBuilder();
                    dalsarexBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) dalsarexBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) dalsarexBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(kaValue)) dalsarexBuilder.AppendLine($"KA used: {kaValue}");
                    if (!string.IsNullOrEmpty(userID)) dalsarexBuilder.AppendLine($"UserID: {userID}");
                    if (!string.IsNullOrEmpty(machineName)) dalsarexBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) dalsarexBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) dalsarexBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) dalsarexBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(troubleshooting)) dalsarexBuilder.AppendLine($"Troubleshooting: \n{troubleshooting}");
                    dalsarexBuilder.AppendLine($"{(escalated ? "Escalated ticket" : resolution)}");
                    if (!string.IsNullOrEmpty(escalteam)) dalsarexBuilder.AppendLine($"Escalation team: {escalteam}");
                    return dalsarexBuilder.ToString();
                // Identical in output to the Company13 branch.
                case "Company14":
                    StringBuilder allintBuilder = new StringBuilder();
                    allintBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) allintBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) allintBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(kaValue)) allintBuilder.AppendLine($"KA used: {kaValue}");
                    if (!string.IsNullOrEmpty(userID)) allintBuilder.AppendLine($"UserID: {userID}");
                    if (!string.IsNullOrEmpty(machineName)) allintBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) allintBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) allintBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) allintBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(troubleshooting)) allintBuilder.AppendLine($"Troubleshooting: \n{troubleshooting}");
                    allintBuilder.AppendLine($"{(escalated ? "Escalated ticket" : resolution)}");
                    if (!string.IsNullOrEmpty(escalteam)) allintBuilder.AppendLine($"Escalation team: {escalteam}");
                    return allintBuilder.ToString();
                // Company15 prints no knowledge line at all, and it moves the description up to
                // sit directly after the name line.
                case "Company15":
                    StringBuilder spectrumBuilder = new StringBuilder();
                    spectrumBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) spectrumBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(description)) spectrumBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(callbackNumber)) spectrumBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(userID)) spectrumBuilder.AppendLine($"UserID: {userID}");
                    if (!string.IsNullOrEmpty(machineName)) spectrumBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(errorMessage)) spectrumBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) spectrumBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(troubleshooting)) spectrumBuilder.AppendLine($"Troubleshooting: \n{troubleshooting}");
                    spectrumBuilder.AppendLine($"{(escalated ? "Escalated ticket" : resolution)}");
                    if (!string.IsNullOrEmpty(escalteam)) spectrumBuilder.AppendLine($"Escalation team: {escalteam}");
                    return spectrumBuilder.ToString();

                // Reached for a null or unknown selection; the popup then shows this text instead
                // of a note.
                default:
                    return "Invalid company selection";
            }
        }

        /// <summary>
        /// Builds the description note from ten inputs, without knowledge reference,
        /// troubleshooting or resolution, so no line here is unconditional except the contact line.
        /// Each case decides its own order; skipped fields leave no blank lines, so an empty form
        /// yields just "Inbound " plus the contact method.
        /// </summary>
        private string GetResultText2(string contactMethod, string callbackNumber, string userID, string name, string errorMessage, string machineName, string companyName, string location, string description, string verify)
        {
            string selectedCompany = ((ComboBoxItem)VariableComboBox.SelectedItem)?.Content.ToString();
            switch (selectedCompany)
            {
                // Company1 prints no user ID or machine name here, though its note from
                // GetResultText shows neither either; location is last.
                case "Company1":
                    StringBuilder fentatraBuilder = new StringBuilder();
                    fentatraBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) fentatraBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) fentatraBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(description)) fentatraBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) fentatraBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) fentatraBuilder.AppendLine($"Location: {location}");
                    return fentatraBuilder.ToString();
                // Company2 puts the description directly after the name and ends with company
                // name; it prints no location, user ID or error message.
                case "Company2":
                    StringBuilder valvolixBuilder = new StringBuilder();
                    valvolixBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) valvolixBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(description)) valvolixBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(callbackNumber)) valvolixBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(machineName)) valvolixBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(companyName)) valvolixBuilder.AppendLine($"Company name: {companyName}");
                    return valvolixBuilder.ToString();
                // Company3 prints machine name and location before the description but no user ID.
                case "Company3":
                    StringBuilder ixnovikBuilder = new StringBuilder();
                    ixnovikBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) ixnovikBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) ixnovikBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(machineName)) ixnovikBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(location)) ixnovikBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(description)) ixnovikBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) ixnovikBuilder.AppendLine($"Error message: {errorMessage}");
                    return ixnovikBuilder.ToString();
                // Company4 is the only branch here, apart from the bare-ID branches, that prints a
                // labelled "UserID:" line.
                case "Company4":
                    StringBuilder subzeroBuilder = new StringBuilder();
                    subzeroBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) subzeroBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) subzeroBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(machineName)) subzeroBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(userID)) subzeroBuilder.AppendLine($"UserID: {userID}");
                    if (!string.IsNullOrEmpty(location)) subzeroBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(description)) subzeroBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) subzeroBuilder.AppendLine($"Error message: {errorMessage}");
                    return subzeroBuilder.ToString();
                // Same fields as Company3, but with location ahead of machine name.
                case "Company5":
                    StringBuilder peldatraBuilder = new StringBuilder();
                    peldatraBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) peldatraBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) peldatraBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(location)) peldatraBuilder.AppendLine($"Location: {location}");
                    if (!string.IsNullOrEmpty(machineName)) peldatraBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) peldatraBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) peldatraBuilder.AppendLine($"Error message: {errorMessage}");
                    return peldatraBuilder.ToString();
                // As in the full note, Company6, Company7 and Company8 start with the bare user ID
                // on its own line, then the contact line.
                case "Company6":
                    StringBuilder renlazaBuilder = new StringBuilder();
                    if (!string.IsNullOrEmpty(userID)) renlazaBuilder.AppendLine($"{userID}");
                    renlazaBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) renlazaBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) renlazaBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(machineName)) renlazaBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) renlazaBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) renlazaBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) renlazaBuilder.AppendLine($"Location: {location}");
                    return renlazaBuilder.ToString();
                case "Company7":
                    StringBuilder dorrivioBuilder = new StringBuilder();
                    if (!string.IsNullOrEmpty(userID)) dorrivioBuilder.AppendLine($"{userID}");
                    dorrivioBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) dorrivioBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) dorrivioBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(machineName)) dorrivioBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) dorrivioBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) dorrivioBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) dorrivioBuilder.AppendLine($"Location: {location}");
                    return dorrivioBuilder.ToString();
                case "Company8":
                    StringBuilder dalbevexBuilder = new StringBuilder();
                    if (!string.IsNullOrEmpty(userID)) dalbevexBuilder.AppendLine($"{userID}");
                    dalbevexBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) dalbevexBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) dalbevexBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(machineName)) dalbevexBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) dalbevexBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) dalbevexBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) dalbevexBuilder.AppendLine($"Location: {location}");
                    return dalbevexBuilder.ToString();
                // Company9 through Company11, Company13 and Company14 share this order: contact,
                // name, callback, machine name, description, error message, location.
                case "Company9":
                    StringBuilder syrorioBuilder = new StringBuilder();
                    syrorioBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) syrorioBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) syrorioBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(machineName)) syrorioBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) syrorioBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) syrorioBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) syrorioBuilder.AppendLine($"Location: {location}");
                    return syrorioBuilder.ToString();
                case "Company10":
                    StringBuilder velmeraBuilder = new StringBuilder();
                    velmeraBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) velmeraBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) velmeraBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(machineName)) velmeraBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) velmeraBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) velmeraBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) velmeraBuilder.AppendLine($"Location: {location}");
                    return velmeraBuilder.ToString();
                case "Company11":
                    StringBuilder garlanorBuilder = new StringBuilder();
                    garlanorBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) garlanorBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) garlanorBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(machineName)) garlanorBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) garlanorBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) garlanorBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) garlanorBuilder.AppendLine($"Location: {location}");
                    return garlanorBuilder.ToString();
                // Company12 inserts the verification line between callback and description and,
                // unlike its neighbours, prints no machine name.
                case "Company12":
                    StringBuilder selbevikBuilder = new StringBuilder();
                    selbevikBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) selbevikBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) selbevikBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(verify)) selbevikBuilder.AppendLine($"Verified user with: {verify}");
                    if (!string.IsNullOrEmpty(description)) selbevikBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) selbevikBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) selbevikBuilder.AppendLine($"Location: {location}");
                    return selbevikBuilder.ToString();
                case "Company13":
                    StringBuilder dalsarexBuilder = new StringBuilder();
                    dalsarexBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) dalsarexBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) dalsarexBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(machineName)) dalsarexBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) dalsarexBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) dalsarexBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) dalsarexBuilder.AppendLine($"Location: {location}");
                    return dalsarexBuilder.ToString();
                case "Company14":
                    StringBuilder allintBuilder = new StringBuilder();
                    allintBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) allintBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) allintBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(machineName)) allintBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) allintBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) allintBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) allintBuilder.AppendLine($"Location: {location}");
                    return allintBuilder.ToString();
                // Company15 follows the shared order, unlike its full note, where the description
                // moves up.
                case "Company15":
                    StringBuilder spectrumBuilder = new StringBuilder();
                    spectrumBuilder.AppendLine($"Inbound {contactMethod}");
                    if (!string.IsNullOrEmpty(name)) spectrumBuilder.AppendLine($"Name: {name}");
                    if (!string.IsNullOrEmpty(callbackNumber)) spectrumBuilder.AppendLine($"Callback number: {callbackNumber}");
                    if (!string.IsNullOrEmpty(machineName)) spectrumBuilder.AppendLine($"Machine name: {machineName}");
                    if (!string.IsNullOrEmpty(description)) spectrumBuilder.AppendLine($"Description: User {name} reports {description}");
                    if (!string.IsNullOrEmpty(errorMessage)) spectrumBuilder.AppendLine($"Error message: {errorMessage}");
                    if (!string.IsNullOrEmpty(location)) spectrumBuilder.AppendLine($"Location: {location}");
                    return spectrumBuilder.ToString();

                // Null or unknown selection gives this fixed text instead of a description.
                default:
                    return "Invalid company selection";
            }
        }

        private string GetFentatraDesText(string contactMethod, string callbackNumber, string description, string name, string errorMessage)
        {
            return $"Inbound {contactMethod}\nUser {name} reports {description}\nCallback number: {callbackNumber}\n";
        }

        private string GetValvolixDesText(string callbackNumber, string machineName, string companyName, string description, string name, string errorMessage)
        {
            StringBuilder valvolixBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(description)) valvolixBuilder.AppendLine($"User {name} reports {description}");
            if (!string.IsNullOrEmpty(callbackNumber)) valvolixBuilder.AppendLine($"Callback number: {callbackNumber}");
            if (!string.IsNullOrEmpty(machineName)) valvolixBuilder.AppendLine($"Machine name: {machineName}");
            if (!string.IsNullOrEmpty(companyName)) valvolixBuilder.AppendLine($"Company name: {companyName}");
            if (!string.IsNullOrEmpty(errorMessage)) valvolixBuilder.AppendLine($"Error message: {errorMessage}");
            return valvolixBuilder.ToString();
        }

        private string GetIxnovikDesText(string callbackNumber, string location, string userID, string machineName, string description, string name, string errorMessage)
        {
            return $"User {name} reports {description}\nCallback number: {callbackNumber}\nUserID: {userID}\nLocation: {location}\nMachine Name: {machineName}\nError message: {errorMessage}\n";
        }

        private string GetSubzeroDesText(string contactMethod, string callbackNumber, string name, string userID, string location, string kaValue, string machineName, string description, string troubleshooting, string errorMessage)
        {
            return $"Inbound {contactMethod}\nCallback number: {callbackNumber}\nName: {name}\nUserID: {userID}\nLocation: {location}\nKB used: {kaValue}\nDescription: User {name} reports {description}\nMachine Name: {machineName}\nTroubleshooting: \n{troubleshooting}\nError message: {errorMessage}\n";
        }

        private string GetKaValue()
        {
            string selectedCompany = ((ComboBoxItem)VariableComboBox.SelectedItem)?.Content.ToString();
            switch (selectedCompany)
            {
                case "FENTATRA":
                    return "KA";
                case "VALVOLIX":
                    return "KCS";
                case "IXNOVIK":
                    return "KB";
                case "SUBZERO":
                    return "KA";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Resets every case input so the next contact starts empty. It does not touch
        /// VariableComboBox, ContactMethodComboBox or AgentTextBox, so the chosen company's panel
        /// layout and the operator's own entries survive a clear.
        /// </summary>
        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            // Clear all TextBoxes
            CallbackNumberTextBox.Clear();
            DescriptionTextBox.Clear();
            UserIDTextBox.Clear();
            NameTextBox.Clear();
            KnowledgeTextBox.Clear();
            MachineNameTextBox.Clear();
            CompanyNameTextBox.Clear();
            LocationTextBox.Clear();
            ErrorMessageTextBox.Clear();
            VerifyTextBox.Clear();
            TroubleshootingTextBox.Clear();
            // Setting IsChecked to false from code raises the box's Unchecked event, not Checked.
            EscalatedCheckBox.IsChecked = false;
            ResolutionTextBox.Clear();
            // AHTextBox, IssueTextBox and TicketTextBox are cleared with the rest, though they
            // feed only the title and the spreadsheet row.
            AHTextBox.Clear();
            IssueTextBox.Clear();
            TicketTextBox.Clear();
            EscalTeamTextBox.Clear();
            // All nine QA checkboxes are unchecked along with the case fields.
            QA1CheckBox.IsChecked = false;
            QA2CheckBox.IsChecked = false;
            QA3CheckBox.IsChecked = false;
            QA4CheckBox.IsChecked = false;
            QA5CheckBox.IsChecked = false;
            QA6CheckBox.IsChecked = false;
            QA7CheckBox.IsChecked = false;
            QA8CheckBox.IsChecked = false;
            QA9CheckBox.IsChecked = false;
        }

        private void EscalatedCheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void QA1CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void QA2CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void QA3CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void QA4CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void QA5CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void QA6CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void QA7CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void QA8CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void QA9CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Appends one 18-column row for the current case to a workbook on the operator's desktop,
        /// creating the workbook if it is not there. Only the SaveAs call persists anything; if it
        /// fails, the workbook on disk keeps its earlier contents.
        /// </summary>
        private void SendButton_Click(object sender, RoutedEventArgs e)
        {


            // Get text from each TextBox
            string contactMethod = ((ComboBoxItem)ContactMethodComboBox.SelectedItem)?.Content.ToString();
            // The agent box is read only here, so the agent appears in the spreadsheet but in none
            // of the popup texts.
            string agent = AgentTextBox.Text;
            // The ticket value likewise goes only to the spreadsheet.
            string ticket = TicketTextBox.Text;
            string ah = AHTextBox.Text;
            string issue = IssueTextBox.Text;
            string callbackNumber = CallbackNumberTextBox.Text;
            string kaValue = KnowledgeTextBox.Text;
            string userID = UserIDTextBox.Text;
            string name = NameTextBox.Text;
            string errorMessage = ErrorMessageTextBox.Text;
            string machineName = MachineNameTextBox.Text;
            string companyName = CompanyNameTextBox.Text;
            string location = LocationTextBox.Text;
            string description = DescriptionTextBox.Text;
            string troubleshooting = TroubleshootingTextBox.Text;
            // As in StartButton_Click, an indeterminate checkbox counts as not escalated.
            bool escalated = EscalatedCheckBox.IsChecked ?? false;
            string resolution = ResolutionTextBox.Text;
            string escalteam = EscalTeamTextBox.Text;




            // DesktopDirectory resolves to the current user's physical desktop folder, so each
            // Windows account keeps its own workbook.
            string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // A fixed name, so every send adds to the same file rather than creating a new one per
            // case.
            string excelFilePath = Path.Combine(desktopPath, "Leaper.xlsx");
            // Checked once before opening. The answer chooses between loading the existing
            // workbook and starting an empty package.
            bool excelFileExists = File.Exists(excelFilePath);

            // The same FileInfo serves both for loading and as the SaveAs target, so the save
            // overwrites the file it read from.
            FileInfo excelFile = new FileInfo(excelFilePath);

            try
            {
                // The using block disposes the package and its streams even when an exception
                // leaves the block, so the file is not held open after a failed attempt.
                using (ExcelPackage package = excelFileExists ? new ExcelPackage(excelFile) : new ExcelPackage())
                {
                    // A new package has no worksheets, so a sheet named "Data" is added. An
                    // existing workbook always gets its sheet at index 0, whatever its name, and
                    // no header row is ever written.
                    ExcelWorksheet worksheet = package.Workbook.Worksheets.Count > 0
                        ? package.Workbook.Worksheets[0]
                        : package.Workbook.Worksheets.Add("Data");

                    // Dimension is null on a sheet with no cells, which makes row 0 and puts the
                    // first record in row 1. If the used range ends at row 7, the next record goes
                    // to row 8. Empty rows in the middle of the range are never reused.
                    int row = worksheet.Dimension?.End.Row ?? 0;

                    // The company is stored as the combo's display text, or as an empty cell when
                    // nothing is selected.
                    string selectedCompany = ((ComboBoxItem)VariableComboBox.SelectedItem)?.Content.ToString();

                    // The column order is fixed: contact, company, agent, ticket, name, user ID,
                    // callback, application or hardware, issue, error message, machine name,
                    // company name, knowledge reference, location, description, troubleshooting,
                    // outcome, escalation team. Anything that reads this sheet depends on that
                    // order.
                    worksheet.Cells[row + 1, 1].Value = contactMethod;
                    worksheet.Cells[row + 1, 2].Value = selectedCompany;
                    worksheet.Cells[row + 1, 3].Value = agent;
                    worksheet.Cells[row + 1, 4].Value = ticket;
                    worksheet.Cells[row + 1, 5].Value = name;
                    worksheet.Cells[row + 1, 6].Value = userID;
                    worksheet.Cells[row + 1, 7].Value = callbackNumber;
                    worksheet.Cells[row + 1, 8].Value = ah;
                    worksheet.Cells[row + 1, 9].Value = issue;
                    worksheet.Cells[row + 1, 10].Value = errorMessage;
                    worksheet.Cells[row + 1, 11].Value = machineName;
                    worksheet.Cells[row + 1, 12].Value = companyName;
                    worksheet.Cells[row + 1, 13].Value = kaValue;
                    worksheet.Cells[row + 1, 14].Value = location;
                    worksheet.Cells[row + 1, 15].Value = description;
                    worksheet.Cells[row + 1, 16].Value = troubleshooting;
                    // Stores the same choice the case notes make: "Escalated ticket" when checked,
                    // otherwise the resolution text, so the escalated case never records a
                    // resolution.
                    worksheet.Cells[row + 1, 17].Value = escalated ? "Escalated ticket" : resolution;
                    worksheet.Cells[row + 1, 18].Value = escalteam;

                    package.SaveAs(excelFile);
                }
            }
            catch (IOException ex)
            {
                // A workbook held open by another program cannot be read or replaced; the fields
                // stay filled so the case can be sent again once the file is closed.
                MessageBox.Show($"Data not saved to Excel: {ex.Message}", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                // Leaving here skips the success message below, so the operator sees either the
                // error or the confirmation, never both.
                return;
            }


            // The confirmation is shown only after SaveAs has returned. An IO error while opening
            // or saving is reported above in its place.
            MessageBox.Show("Data sent and saved to Excel.", "Information", MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
