namespace MiriNix
{
    /// <summary>
    /// The page Log.Write puts its text into, in place of {%TEXT%}.
    /// </summary>
    public static class Template
    {
        public const string Html = "<!DOCTYPE html>\r\n<html>\r\n<head><meta charset=\"utf-8\"><title>MiriNix</title></head>\r\n<body><pre>{%TEXT%}</pre></body>\r\n</html>\r\n";
    }
}
