namespace WelraVia
{
    /// <summary>
    /// One row of the export option list: its check state, name and description. The list
    /// columns read ExportOption and ExportDesc by name.
    /// </summary>
    public class ExportDataOption
    {
        public bool exportcheck;
        public string ExportOption;
        public string ExportDesc;
    }
}
