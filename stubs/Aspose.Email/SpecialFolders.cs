// Stands for Aspose.Email.Mail.SpecialFolders: the names of the special folders a mailbox may hold.
namespace Aspose.Email.Mail
{
    public class SpecialFolder
    {
        public string FolderName { get; }

        internal SpecialFolder(string name) { FolderName = name; }
    }

    public static class SpecialFolders
    {
        public static SpecialFolder ArchiveFolder { get; } = new SpecialFolder("Archive");
        public static SpecialFolder BackupFolder { get; } = new SpecialFolder("Backup");
        public static SpecialFolder DeletedItemsFolder { get; } = new SpecialFolder("Deleted Items");
    }
}
