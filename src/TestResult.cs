/*
 * Holds one test's title, category, outcome, notes and identifier as public mutable fields, and
 * maps the outcome to a display label on request.
 */
using System.Runtime.CompilerServices;

internal class TestResult {
    /// <summary>
    /// Stores each argument as given, with no null or range checks.
    /// </summary>
    public TestResult(string title, string category, TestOutcome outcome, string notes, string identifier)
    {
        Title = title;
        Category = category;
        Outcome = outcome;
        Notes = notes;
        Identifier = identifier;
    }
    public string Title;
    public string Category;
    public TestOutcome Outcome;
    public string Notes;
    public string Identifier;
    /// <summary>
    /// Computed on every read, so it reflects any later change to Outcome.
    /// </summary>
    public string OutcomeLabel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            switch (Outcome)
            {
                case TestOutcome.Pass:
                    return Module.ah<string>(-1126401010);
                case TestOutcome.Warn:
                    return Module.ag<string>(1749513307);
                case TestOutcome.Fail:
                    return Module.ai<string>(846114576);
                case TestOutcome.Info:
                    return Module.af<string>(-867929882);
                case TestOutcome.NotTested:
                    return Module.ag<string>(1690459278);
                // Any value outside the five named cases gets the same result as Info.
                default:
                    return Module.af<string>(-867929882);
            }
        }
    }
}
