using System.Windows.Forms;

internal enum HomeUndoMode
{
    Default,
    Test,
    Work
}

internal enum AdvancedUndoMode
{
    Default
}

/// <summary>
/// The Advanced tab of the Options panel, also shown in the Options dialog.
/// </summary>
internal class AdvancedOptionsPage : UserControl
{
    internal void SetUndoMode(AdvancedUndoMode UCAdvancedUndoMode)
    {
        // Default, the only mode, leaves the page as it is.
    }
}

/// <summary>
/// The dialog of the file move history's Options button: the advanced options page and OK.
/// </summary>
internal class OptionsForm : Form
{
    internal OptionsForm()
    {
        AdvancedOptionsPage page = new AdvancedOptionsPage();
        Button btnOK = new Button();
        page.Dock = DockStyle.Fill;
        btnOK.DialogResult = DialogResult.OK;
        btnOK.Dock = DockStyle.Bottom;
        btnOK.Text = "OK";
        Controls.Add(page);
        Controls.Add(btnOK);
        AcceptButton = btnOK;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Options";
    }
}
