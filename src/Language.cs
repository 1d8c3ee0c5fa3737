namespace MiriNix
{
    /// <summary>
    /// frmSelectTables hides its strings behind these names. They stay hidden: OpenEntity returns
    /// the name it is given, decodes nothing and holds no text for any name.
    /// </summary>
    public static class Language
    {
        public static string OpenEntity(string name)
        {
            return name;
        }
    }
}
