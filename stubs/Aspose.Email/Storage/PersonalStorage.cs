// Stands for Aspose.Email.Storage.Pst (PersonalStorage, its Store, FolderInfo, FileFormatVersion, StandardIpmFolder):
// an Outlook .pst store. No served package writes PST, so the store here is a ZIP file at the given path: a folder
// is an entry prefix ("Inbox/Work/"), each item an .msg entry under its folder (written by MsgKit), and the store's
// display name and the folders with their classes are the lines of one entry, "store.txt". Every change is written
// through to the file, so it exists from Create on and grows as items are added.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion { Unicode }

    public enum StandardIpmFolder { Appointments, Contacts, Journal, Inbox, Outbox, SentItems, Tasks, DeletedItems, Drafts, JunkEmail }

    public class PersonalStorage : IDisposable
    {
        private const string Index = "store.txt";
        private readonly string path;
        internal string DisplayName = "";
        internal readonly List<FolderInfo> Folders = new List<FolderInfo>();

        public MessageStore Store { get; }
        public FolderInfo RootFolder { get; }

        private PersonalStorage(string path)
        {
            this.path = path;
            Store = new MessageStore(this);
            RootFolder = new FolderInfo(this, null, "", "", "IPF.Note");
        }

        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            var storage = new PersonalStorage(path);
            using (new ZipArchive(File.Create(path), ZipArchiveMode.Create)) { }
            storage.WriteIndex();
            return storage;
        }

        public static PersonalStorage FromFile(string path, bool writable)
        {
            var storage = new PersonalStorage(path);
            using (var zip = ZipFile.OpenRead(path))
            using (var reader = new StreamReader(zip.GetEntry(Index).Open()))
            {
                storage.DisplayName = Uri.UnescapeDataString(reader.ReadLine());
                string line;
                // Each folder line is "prefix<TAB>class<TAB>display name", each escaped as in a URI; a parent is
                // listed before its subfolders.
                while ((line = reader.ReadLine()) != null)
                {
                    string[] f = line.Split('\t').Select(Uri.UnescapeDataString).ToArray();
                    string parentPrefix = f[0].Substring(0, f[0].TrimEnd('/').LastIndexOf('/') + 1);
                    FolderInfo parent = storage.Folders.FirstOrDefault(p => p.Prefix == parentPrefix) ?? storage.RootFolder;
                    storage.Folders.Add(new FolderInfo(storage, parent, f[0], f[2], f[1]));
                }
            }
            return storage;
        }

        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder type)
        {
            string folderClass = type == StandardIpmFolder.Appointments ? "IPF.Appointment" : type == StandardIpmFolder.Contacts ? "IPF.Contact"
                : type == StandardIpmFolder.Journal ? "IPF.Journal" : type == StandardIpmFolder.Tasks ? "IPF.Task" : "IPF.Note";
            return RootFolder.AddSubFolder(name, folderClass);
        }

        internal void WriteIndex()
        {
            Update(zip =>
            {
                zip.GetEntry(Index)?.Delete();
                using (var writer = new StreamWriter(zip.CreateEntry(Index).Open()))
                {
                    writer.WriteLine(Uri.EscapeDataString(DisplayName));
                    foreach (FolderInfo f in Folders)
                        writer.WriteLine(string.Join("\t", new[] { f.Prefix, f.FolderClass, f.DisplayName }.Select(Uri.EscapeDataString)));
                }
            });
        }

        internal void Update(Action<ZipArchive> change)
        {
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Update))
                change(zip);
        }

        public void Dispose() { }
    }

    public class MessageStore
    {
        private readonly PersonalStorage storage;

        internal MessageStore(PersonalStorage storage) { this.storage = storage; }

        public void ChangeDisplayName(string name)
        {
            storage.DisplayName = name;
            storage.WriteIndex();
        }
    }

    public class FolderInfo
    {
        private readonly PersonalStorage storage;
        private readonly FolderInfo parent;
        internal readonly string Prefix, FolderClass;

        public string DisplayName { get; }

        internal FolderInfo(PersonalStorage storage, FolderInfo parent, string prefix, string name, string folderClass)
        {
            this.storage = storage;
            this.parent = parent;
            Prefix = prefix;
            DisplayName = name;
            FolderClass = folderClass;
        }

        public IEnumerable<FolderInfo> EnumerateFolders()
        {
            return storage.Folders.Where(f => f.parent == this).ToList();
        }

        public FolderInfo AddSubFolder(string name)
        {
            return AddSubFolder(name, "IPF.Note");
        }

        /// <summary>Adds a folder of the given kind ("mail", "notes", "appointment", "task", "journal", "contact",
        /// or a folder class such as "IPF.Note"), or returns the subfolder of that name if there is one.</summary>
        public FolderInfo AddSubFolder(string name, string type)
        {
            FolderInfo folder = EnumerateFolders().FirstOrDefault(f => f.DisplayName == name);
            if (folder != null)
                return folder;
            string folderClass = type == "mail" ? "IPF.Note" : type == "notes" ? "IPF.StickyNote" : type == "appointment" ? "IPF.Appointment"
                : type == "task" ? "IPF.Task" : type == "journal" ? "IPF.Journal" : type == "contact" ? "IPF.Contact" : type;
            // Entry names separate folders with "/", so a "/" inside a name is kept out of the prefix.
            folder = new FolderInfo(storage, this, Prefix + name.Replace('/', '_') + "/", name, folderClass);
            storage.Folders.Add(folder);
            storage.WriteIndex();
            return folder;
        }

        /// <summary>The folder's path from the root, each name preceded by a backslash; the root's path is "".</summary>
        public string RetrieveFullPath()
        {
            return parent == null ? "" : parent.RetrieveFullPath() + "\\" + DisplayName;
        }

        public void AddMessage(MapiMessage message) { AddMapiMessageItem(message); }

        public void AddMapiMessageItem(MapiMessageItemBase item)
        {
            var data = new MemoryStream();
            item.WriteMsg(data);
            storage.Update(zip =>
            {
                int number = zip.Entries.Count(e => e.FullName.StartsWith(Prefix) && e.FullName.IndexOf('/', Prefix.Length) < 0 && e.FullName.EndsWith(".msg")) + 1;
                using (Stream entry = zip.CreateEntry(Prefix + number.ToString("D6") + ".msg").Open())
                    data.WriteTo(entry);
            });
        }
    }
}
