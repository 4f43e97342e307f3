// Stand-in for the program's string-protection routine. SERT hands back its string argument unchanged
// and decodes nothing, so the program's hidden strings stay as the code has them.
public static class Module1
{
    public static string SERT(string text, int key)
    {
        return text;
    }
}
