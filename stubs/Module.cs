// Stand-in for the build's table of hidden strings, which the first commit does not hold. It
// decodes nothing: each method returns its key as text.
internal static class Module
{
    internal static T af<T>(int key)
    {
        return (T)(object)key.ToString();
    }

    internal static T ag<T>(int key)
    {
        return (T)(object)key.ToString();
    }

    internal static T ah<T>(int key)
    {
        return (T)(object)key.ToString();
    }

    internal static T ai<T>(int key)
    {
        return (T)(object)key.ToString();
    }
}
