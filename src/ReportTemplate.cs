using System;

/// <summary>
/// The report mode's header values and its body, the lines of a StatusMonitor run.
/// </summary>
internal class ReportTemplate
{
    public string TriOS;
    public int Software;

    public static ReportTemplate Create(string triOS, int software)
    {
        ReportTemplate template = new ReportTemplate();
        template.TriOS = triOS;
        template.Software = software;
        return template;
    }

    public string Render()
    {
        StatusMonitor monitor = new StatusMonitor();
        monitor.SetOutputCallback(delegate (string line) { });
        return Environment.NewLine + monitor.Build();
    }
}
