namespace WelraVia
{
    /// <summary>The Office 365 dialog pointed at the Gmail settings (GmailHost, GmailPort, GmailSsl).</summary>
    public partial class GMailMigration : Office365
    {
        public GMailMigration()
        {
            serverKey = "Gmail";
            InitializeComponent();
        }
    }
}
