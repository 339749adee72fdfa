namespace WelraVia
{
    partial class GMailMigration
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labelAccount.Text = "Gmail address";
            this.Name = "GMailMigration";
            this.Text = "Migrate to Gmail";
            this.ResumeLayout(false);
        }
    }
}
