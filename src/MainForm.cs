/*
 * Fills a details list from one StatusMonitor run, one row per check result, in the order the
 * checks ran.
 */
using System.Windows.Forms;

/// <summary>
/// The window: one row per check result of a StatusMonitor run.
/// </summary>
internal class MainForm : Form
{
    public MainForm()
    {
        Text = "Check Hardware";
        ListView list = new ListView();
        list.View = View.Details;
        list.Dock = DockStyle.Fill;
        list.Columns.Add("Category");
        list.Columns.Add("Title");
        list.Columns.Add("Outcome");
        list.Columns.Add("Notes");
        StatusMonitor monitor = new StatusMonitor();
        // Build calls the callback for every result, so one must be set first; this one drops each
        // line.
        monitor.SetOutputCallback(delegate (string line) { });
        monitor.Build();
        foreach (TestResult result in monitor.Results)
        {
            list.Items.Add(new ListViewItem(new string[] { result.Category, result.Title, result.OutcomeLabel, result.Notes }));
        }
        // Runs after the rows are added, so each width fits its longest cell.
        list.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
        Controls.Add(list);
    }
}
