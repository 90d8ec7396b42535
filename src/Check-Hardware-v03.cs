/*
 * Dispatches on command-line arguments: matching first tokens run a one-shot report or install
 * check, or build the status monitor's results, each writing to the file named by the second
 * argument and exiting. Any other input starts the Windows Forms UI. Small helpers wrap framework
 * formatting, file-writing and startup calls, and TestOutcome lists result states.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

internal static class Program
{
    [DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
    private static extern bool SetProcessDPIAware();

    [STAThread, MethodImpl(MethodImplOptions.NoInlining)]
    static int Main(string[] args)
    {
        // one-shot
        if (4 <= args.Length)
        {
            if (AreEqual(args[0], ")i"))
            {
                ReportTemplate template = ReportTemplate.Create(args[2], int.Parse(args[3]));
                // The header line is joined straight to the rendered template with no separator
                // between them.
                WriteTextFile(args[1], JoinStrings(FormatText("TriOS={0}; Software={1}", template.TriOS, template.Software), template.Render()));
                return 0;
            }

            if (AreEqual(args[0], "ip("))
            {
                string detail;
                // The flag is true only when the fourth argument is exactly "0".
                TestOutcome outcome = StatusMonitor.GetInstallInfo(int.Parse(args[2]), AreEqual(args[3], "0"), out detail);
                // Writes the outcome's enum name, a space, then the detail (for example "Pass ok")
                // as UTF-8 with a byte order mark.
                WriteTextFileWithEncoding(args[1], ConcatObjects(outcome, " ", detail), CreateUtf8Encoding(true));
                return 0;
            }
        }

        //   archive output
        if (1 <= args.Length && AreEqual(args[0], ")"))
        {
            StatusMonitor monitor = new StatusMonitor();
            // Progress text is discarded, so only the string returned by Build is used.
            monitor.SetOutputCallback(IgnoreOutput);
            string results = monitor.Build();
            // The output path is optional; without it the results are built and then dropped.
            if (2 <= args.Length)
            {
                WriteTextFileWithEncoding(args[1], results, CreateUtf8Encoding(true));
            }
            return 0;
        }

        // Any exception from the DPI call is swallowed so the UI still starts.
        try
        {
            SetProcessDPIAware();
        }
        catch
        {
        }
        // Both settings must come before the first form is created, since
        // SetCompatibleTextRenderingDefault throws after that.
        ApplyVisualStyles();
        SetTextRenderingCompatibility(false);
        RunApplication(new MainForm());
        return 0;
    }

    private static void IgnoreOutput(string output)
    {
    }

    internal static bool AreEqual(string s, string arg)
    {
        return s == arg;
    }

    internal static string FormatText(string format, object first, object second)
    {
        return string.Format(format, first, second);
    }

    internal static string JoinStrings(string first, string second)
    {
        return first + second;
    }

    internal static void WriteTextFile(string path, string contents)
    {
        File.WriteAllText(path, contents);
    }

    internal static string ConcatObjects(object first, object second, object third)
    {
        return string.Concat(first, second, third);
    }

    internal static UTF8Encoding CreateUtf8Encoding(bool emitIdentifier)
    {
        return new UTF8Encoding(emitIdentifier);
    }

    internal static void WriteTextFileWithEncoding(string path, string contents, Encoding enc)
    {
        File.WriteAllText(path, contents, enc);
    }

    internal static void ApplyVisualStyles()
    {
        Application.EnableVisualStyles();
    }

    internal static void SetTextRenderingCompatibility(bool useCompatible)
    {
        Application.SetCompatibleTextRenderingDefault(useCompatible);
    }

    internal static void RunApplication(Form form)
    {
        Application.Run(form);
    }
}

/// <summary>
/// Values are set explicitly, and the names appear verbatim in install-check output files.
/// </summary>
internal enum TestOutcome
{
    Pass = 0,
    Warn = 1,
    Fail = 2,
    Info = 3,
    NotTested = 4
}
