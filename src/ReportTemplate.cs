using System;

/// <summary>
/// The report mode's header values and its body, the lines of a StatusMonitor run.
/// </summary>
internal class ReportTemplate
{
    public string First;
    public int Second;

    public static ReportTemplate Create(string first, int second)
    {
        ReportTemplate template = new ReportTemplate();
        template.First = first;
        template.Second = second;
        return template;
    }

    public string Render()
    {
        StatusMonitor monitor = new StatusMonitor();
        monitor.SetOutputCallback(delegate (string line) { });
        return Environment.NewLine + monitor.Build();
    }
}
