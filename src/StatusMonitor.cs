using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.VisualBasic.Devices;

/// <summary>
/// Runs the hardware checks, keeps each as a TestResult and hands each result's line to the output
/// callback as soon as it is made.
/// </summary>
internal class StatusMonitor
{
    public List<TestResult> Results = new List<TestResult>();
    private Action<string> outputCallback;
    private const long Gigabyte = 1024L * 1024 * 1024;

    public void SetOutputCallback(Action<string> callback)
    {
        outputCallback = callback;
    }

    /// <summary>
    /// Free space of the drive the program runs from: Pass with at least requiredGigabytes GB free,
    /// else Fail for a fresh install and Warn otherwise.
    /// </summary>
    public static TestOutcome GetInstallInfo(int requiredGigabytes, bool freshInstall, out string detail)
    {
        DriveInfo drive = new DriveInfo(Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory));
        long freeGigabytes = drive.AvailableFreeSpace / Gigabyte;
        detail = string.Format("{0} GB free, {1} GB needed", freeGigabytes, requiredGigabytes);
        if (freeGigabytes >= requiredGigabytes)
        {
            return TestOutcome.Pass;
        }
        return freshInstall ? TestOutcome.Fail : TestOutcome.Warn;
    }

    public string Build()
    {
        StringBuilder lines = new StringBuilder();
        Add(lines, new TestResult("Operating system", "System", Environment.Is64BitOperatingSystem ? TestOutcome.Pass : TestOutcome.Fail, Environment.OSVersion.ToString(), "OS"));
        int processors = Environment.ProcessorCount;
        Add(lines, new TestResult("Processor", "Hardware", processors >= 4 ? TestOutcome.Pass : processors >= 2 ? TestOutcome.Warn : TestOutcome.Fail, processors + " logical processors", "CPU"));
        long memoryGigabytes = (long)Math.Round((double)new ComputerInfo().TotalPhysicalMemory / Gigabyte);
        Add(lines, new TestResult("Memory", "Hardware", memoryGigabytes >= 16 ? TestOutcome.Pass : memoryGigabytes >= 8 ? TestOutcome.Warn : TestOutcome.Fail, memoryGigabytes + " GB", "RAM"));
        string detail;
        TestOutcome diskOutcome = GetInstallInfo(20, true, out detail);
        Add(lines, new TestResult("Free disk space", "System", diskOutcome, detail, "DISK"));
        return lines.ToString();
    }

    private void Add(StringBuilder lines, TestResult result)
    {
        Results.Add(result);
        string line = string.Format("{0}={1}; {2}", result.Identifier, result.Outcome, result.Notes);
        outputCallback(line);
        lines.AppendLine(line);
    }
}
