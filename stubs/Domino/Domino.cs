// Stand-in for the Lotus Notes client's COM classes (Domino interop), which cannot run here.
// A database is a plain XML file:
// <database><view name=".." alias=".."><document><item name=".."><value>..</value></item>
// <item name="Body"><mime type=".." subtype=".." encoding="..">text or child mime</mime></item>
// <attachment name="a.txt">base64</attachment></document></view></database>
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Domino
{
    public class NotesSession
    {
        public bool ConvertMime { get; set; }

        public void Initialize(string password)
        {
        }

        /// <summary>Opens the file at path; null when it is missing or not an XML database.</summary>
        public NotesDatabase GetDatabase(string server, string path, bool createOnFail)
        {
            if (!File.Exists(path))
                return null;
            try
            {
                XElement root = XDocument.Load(path).Root;
                return root.Name == "database" ? new NotesDatabase(root) : null;
            }
            catch (XmlException)
            {
                return null;
            }
        }
    }

    public class NotesDatabase
    {
        private readonly XElement element;

        internal NotesDatabase(XElement element)
        {
            this.element = element;
        }

        public object[] Views => element.Elements("view").Select(v => (object)new NotesView(v)).ToArray();

        /// <summary>The view whose name or alias is name (ignoring case), or null.</summary>
        public NotesView GetView(string name)
        {
            return Views.Cast<NotesView>().FirstOrDefault(v => Same(v.Name, name) || v.Aliases.Any(a => Same((string)a, name)));
        }

        internal static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    }

    public class NotesView
    {
        private readonly XElement element;

        internal NotesView(XElement element)
        {
            this.element = element;
        }

        public string Name => (string)element.Attribute("name") ?? "";

        /// <summary>The aliases written in the alias attribute, separated by "|".</summary>
        public object[] Aliases => ((string)element.Attribute("alias") ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

        public int EntryCount => element.Elements("document").Count();

        public NotesViewEntryCollection AllEntries => new NotesViewEntryCollection(element.Elements("document").ToArray());
    }

    public class NotesViewEntryCollection
    {
        private readonly XElement[] documents;

        internal NotesViewEntryCollection(XElement[] documents)
        {
            this.documents = documents;
        }

        public int Count => documents.Length;

        /// <summary>The entry at 1-based position n, or null outside 1..Count.</summary>
        public NotesViewEntry GetNthEntry(int n)
        {
            return n >= 1 && n <= documents.Length ? new NotesViewEntry(new NotesDocument(documents[n - 1])) : null;
        }
    }

    public class NotesViewEntry
    {
        internal NotesViewEntry(NotesDocument document)
        {
            Document = document;
        }

        public NotesDocument Document { get; }
    }

    public class NotesDocument
    {
        private readonly XElement element;

        internal NotesDocument(XElement element)
        {
            this.element = element;
        }

        public bool HasEmbedded => element.Elements("attachment").Any();

        public object[] Items => element.Elements("item").Select(i => (object)new NotesItem(i)).ToArray();

        /// <summary>The item's values; new object[] { "" } when the document has no such item.</summary>
        public object GetItemValue(string name)
        {
            NotesItem item = GetFirstItem(name);
            return item != null ? item.Values : new object[] { "" };
        }

        public NotesItem GetFirstItem(string name)
        {
            return Items.Cast<NotesItem>().FirstOrDefault(i => NotesDatabase.Same(i.Name, name));
        }

        public NotesEmbeddedObject GetAttachment(string name)
        {
            XElement attachment = element.Elements("attachment").FirstOrDefault(a => (string)a.Attribute("name") == name);
            return attachment != null ? new NotesEmbeddedObject(attachment) : null;
        }
    }

    public class NotesItem
    {
        private readonly XElement element;

        internal NotesItem(XElement element)
        {
            this.element = element;
        }

        public string Name => (string)element.Attribute("name") ?? "";

        /// <summary>The texts of the value elements; { "" } when there are none.</summary>
        public object[] Values
        {
            get
            {
                object[] values = element.Elements("value").Select(v => (object)v.Value).ToArray();
                return values.Length > 0 ? values : new object[] { "" };
            }
        }

        public string Text => string.Join(";", Values);

        public NotesMIMEEntity GetMIMEEntity()
        {
            XElement mime = element.Element("mime");
            return mime != null ? new NotesMIMEEntity(mime) : null;
        }
    }

    public class NotesMIMEEntity
    {
        private readonly XElement element;

        internal NotesMIMEEntity(XElement element)
        {
            this.element = element;
        }

        /// <summary>The type alone, such as "text" or "multipart".</summary>
        public string ContentType => (string)element.Attribute("type") ?? "";

        public string ContentSubType => (string)element.Attribute("subtype") ?? "";

        /// <summary>The encoding name as written, such as "7bit", "8bit", "base64" or "UUENCODE".</summary>
        public string Encoding => (string)element.Attribute("encoding") ?? "";

        /// <summary>The text stored in this part itself, without its child parts.</summary>
        public string ContentAsText => string.Concat(element.Nodes().OfType<XText>().Select(t => t.Value));

        public NotesMIMEEntity GetFirstChildEntity() => Wrap(element.Element("mime"));

        public NotesMIMEEntity GetNextSibling() => Wrap(element.ElementsAfterSelf("mime").FirstOrDefault());

        public NotesMIMEEntity GetParentEntity() => Wrap(element.Parent.Name == "mime" ? element.Parent : null);

        private static NotesMIMEEntity Wrap(XElement mime) => mime != null ? new NotesMIMEEntity(mime) : null;
    }

    public class NotesEmbeddedObject
    {
        private readonly XElement element;

        internal NotesEmbeddedObject(XElement element)
        {
            this.element = element;
        }

        /// <summary>Writes the attachment's base64-decoded bytes to path.</summary>
        public void ExtractFile(string path)
        {
            File.WriteAllBytes(path, Convert.FromBase64String(element.Value));
        }
    }
}
