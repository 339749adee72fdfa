/*
 * Starts the main window behind a splash status, then on load prepares the image lists, starts a
 * background worker and shows the evaluation dialog modally. software_activation reads a saved
 * value from a per-user registry key at logFilePath. When that key or value is absent, it
 * downloads product XML, falls back to built-in XML on failure, saves the result with
 * StoreActivationValue and copies its fields into product. The list view's image getters map each
 * message header to an image key that must exist in messageImages. The remaining helpers convert
 * text with Base64, GZip, AES and MD5, and check tree nodes recursively.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using MRG.Controls.UI;
using System.Threading;
using System.Xml.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Aspose.Email;
using Aspose.Email.Mapi;
using System.Data;
using System.Windows.Forms.Design;

namespace WelraVia
{
    public partial class Form1: Form
    {
        /// <summary>
        /// Runs on the UI thread, so the five-second sleep holds the splash status before the
        /// controls are built. Splasher.Close is called only after InitializeComponent returns,
        /// which keeps the splash up for the whole build.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Form1()
        {
            Splasher.Status = "Loading...";
            Thread.Sleep(5000);
            InitializeComponent();
            Splasher.Status = "Loading...";
            Thread.Sleep(100);
            Splasher.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfigureColumnImages()
        {
            // ImageKey is each column's fallback image. Both keys, and every key the getters below
            // return, are added to messageImages in InitializeComponent, so a new key needs a
            // matching image added there.
            fromColumn.ImageKey = "attachment";
            toColumn.ImageKey = "3GnfBslDLz4k6nOyRYa";

            // The getters run for each row, so each cell's image follows that row's header rather
            // than the column-wide key.
            fromColumn.ImageGetter = GetStatusImage;
            toColumn.ImageGetter = GetTypeImage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToggleSelectedChecks()
        {
            // messageListView has MultiSelect turned off, so this flips the checkbox of at most
            // one row; with nothing selected it does nothing.
            foreach (BrightIdeasSoftware.OLVListItem olvi in messageListView.SelectedItems)
            {
                olvi.Checked = !olvi.Checked;

            }
        }
        /// <summary>
        /// Returns the key "attachment" only when szATTSTAT equals "R" exactly, and case matters,
        /// so "r" gets no image. Every other case, including a null row, returns -1, which the list
        /// view takes as no image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object GetStatusImage(object rowObject)
        {
            if (rowObject != null)
            {
                clsMessageHeader header = (clsMessageHeader)rowObject;
                try
                {
                    if (header == null)
                    {
                        return -1;
                    }
                    //첨부
                    if (header.szATTSTAT == "R")
                    {
                        return "attachment";
                    }
                    else
                    {
                        return -1;
                    }
                }
                catch
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object GetTypeImage(object rowObject)
        {
            if (rowObject != null)
            {
                clsMessageHeader header = (clsMessageHeader)rowObject;
                // Branches are tried in order and the first substring match wins. In each branch
                // the first two tests are case-sensitive, while the third lowercases szTYPE; for
                // example, "ipm.dcs.x" matches the first branch but "ipm.dfct" does not. szTYPE
                // must be non-null, because Contains and ToLower run on it before any other check.
                if ((header.szTYPE.Contains("IPM.Dfct")) || (header.szTYPE.Contains("IPM.Dfsa")) || (header.szTYPE.ToLower().Contains("ipm.dcs")))
                {
                    return "3K1hdKJhE94vqix0hUv";
                }
                else if ((header.szTYPE.Contains("IPM.Dpcm.Note")) || (header.szTYPE.Contains("IPM.Dncm.Note")) || (header.szTYPE.ToLower().Contains("ipm.dicm.note")))
                {
                    return "3IX4vgFPementV4JZ0G1";
                }
                else if ((header.szTYPE.Contains("IPM.DStickyNote")) || (header.szTYPE.Contains("IPM.DStickyNote")) || (header.szTYPE.ToLower().Contains("ipm.option")))
                {
                    return "ipm.option";
                }
                else if ((header.szTYPE.Contains("IPM.Document.KNotesMail")) || (header.szTYPE.Contains("IPM.Recall.KNotesReport")) || (header.szTYPE.ToLower().Contains("ipm.note.krecall")))
                {
                    return "IMAP";
                }
                else if ((header.szTYPE.Contains("IPM.Task")) || (header.szTYPE.Contains("IPM.Tkck.RTask")))
                {
                    // A type such as "IPM.Task.Custom" ends here with ipm.task, as long as no
                    // earlier test matched it.
                    return "ipm.task";
                }
                else
                {
                    return "QVFX837s5pQLd";
                }
            }
            // A null row gets the same fallback key as a type that matched nothing.
            return "QVFX837s5pQLd";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartBackgroundActivation()
        {
            // Only DoWork is attached, so OnActivationWork runs on a thread-pool thread and its
            // end is not reported back to the form.
            BackgroundWorker bw_comploginCheck = new BackgroundWorker();
            bw_comploginCheck.DoWork += new DoWorkEventHandler(OnActivationWork);
            bw_comploginCheck.RunWorkerAsync();

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnActivationWork(object sender, DoWorkEventArgs e)
        {
            // When called from the worker, InvokeRequired is true once the form's handle exists,
            // so ApplyActivationTitle runs on the UI thread and the method returns. The lines
            // below run only when the method is entered on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(ApplyActivationTitle));
                return;
            }

            // software_activation returns false on every path, so the else branch is the one
            // taken. Both branches set loadStatus, PdName and the title alike; for example, title
            // X and version 1.2 give "X - Ver.1.2".
            if (software_activation() == true)
            {
                try
                {
                    loadStatus = "Ready";
                    PdName = product.pd_title;
                    this.Text = PdName + " - Ver." + product.pd_version;
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message, product.pd_title);
                }
            }
            else
            {
                try
                {
                    PdName = product.pd_title;
                    loadStatus = "Ready";
                    this.Text = PdName + " - Ver." + product.pd_version;
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message, product.pd_title);
                }

            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool software_activation()
        {
            // The query runs synchronously on the calling thread and reads ProcessorID from each
            // processor that WMI reports.
            String query = "SELECT * FROM Win32_Processor";
            string keys = "";
            string response = "";

            ManagementObjectSearcher searcher = new ManagementObjectSearcher(query);
            ManagementObjectCollection queryCollection = searcher.Get();
            foreach (ManagementObject mo in queryCollection)
            {
                mo["ProcessorID"].ToString();
            }

            // logFilePath is used as a subkey path under HKEY_CURRENT_USER. OpenSubKey returns
            // null when the key does not exist, which selects the first-run branch; otherwise it
            // opens the key read-only.
            using (Microsoft.Win32.RegistryKey soft = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(logFilePath))
            {
                if (soft == null)
                {
                    // response is still empty here, so on first start this block always runs:
                    // download, fall back on failure, then store.
                    if (response == "")
                    {
                        string __url = "http://www.vendor.example/" + exportDirectory;
                        byte[] originalData = null;
                        // Any download error, such as no network or an HTTP error status, is
                        // swallowed and leaves originalData null, which selects the built-in XML
                        // below.
                        try { using (WebClient wc = new WebClient()) { originalData = wc.DownloadData(__url); } }
                        catch { }
                        if (originalData != null)
                        {
                            response = System.Text.Encoding.GetEncoding("utf-8").GetString(originalData);
                        }
                        else
                        {
                            // The built-in XML uses the same element names that the parse below
                            // looks up.
                            response = "<products>";
                            response += "<product>";
                            response += "<title>WelraVia(Demo)</title>";
                            response += "<version>2.0.0</version>";
                            response += "<buyurl>http://www.vendor.example</buyurl>";
                            response += "<sales>sales@vendor.example</sales>";
                            response += "<support>support@vendor.example</support>";
                            response += "<helpurl>http://www.vendor.example/products/WelraVia/documentation/</helpurl>";
                            response += "<support_url>http://www.vendor.example/products/WelraVia/contact/?ticket=new</support_url>";
                            response += "<about_url>http://www.vendor.example/products/WelraVia/</about_url>";
                            response += "<contact_url>http://www.vendor.example/products/WelraVia/</contact_url>";
                            response += "<demo_url>http://www.vendor.example/products/WelraVia/</demo_url>";
                            response += "</product>";
                            response += "</products>";
                        }

                        // Storing creates the key, so on the next start OpenSubKey finds it and
                        // the else branch reads this saved text instead of downloading again.
                        StoreActivationValue(response);
                    }


                    if (response != "")
                    {

                        try
                        {
                            // Malformed XML, or a product element missing any of the ten children
                            // looked up, throws inside this try and is swallowed. Fields copied
                            // before the throw keep their new values, and the rest keep their old
                            // ones.
                            XDocument infoDoc = XDocument.Parse(response);

                            if (infoDoc != null)
                            {
                                foreach (var pd_xml in infoDoc.Elements("product"))
                                {

                                    product.pd_title = pd_xml.Element("title").Value.ToString();
                                    product.pd_version = pd_xml.Element("version").Value.ToString();
                                    product.pd_buyurl = pd_xml.Element("buyurl").Value.ToString();
                                    product.pd_sales = pd_xml.Element("sales").Value.ToString();
                                    product.pd_support = pd_xml.Element("support").Value.ToString();
                                    product.pd_helpurl = pd_xml.Element("helpurl").Value.ToString();
                                    product.pd_support_url = pd_xml.Element("support_url").Value.ToString();
                                    product.pd_about_url = pd_xml.Element("about_url").Value.ToString();
                                    product.pd_contact_url = pd_xml.Element("contact_url").Value.ToString();
                                    product.pd_demo_url = pd_xml.Element("demo_url").Value.ToString();
                                }
                            }
                        }
                        catch { }

                    }
                    return false;
                }
                else
                {
                    // Reads every value under the key but keeps only the one named qazabeQMobp,
                    // the same name StoreActivationValue writes. If that value is absent, response
                    // stays empty and the download path below runs.
                    string[] valueNames = soft.GetValueNames();
                    object value;
                    foreach (string valueName in valueNames)
                    {
                        value = soft.GetValue(valueName); // 레지스트리 값 읽기 
                        if (valueName == "qazabeQMobp")
                            response = value.ToString();
                    }
                    try
                    {
                        keys = DecompressBase64(DecryptString(keys));
                    }
                    catch { }
                    // An empty saved value is treated like a missing key: download, fall back on
                    // failure, then store.
                    if (response == "")
                    {
                        string __url = "http://www.vendor.example/" + exportDirectory;
                        byte[] originalData = null;
                        try { using (WebClient wc = new WebClient()) { originalData = wc.DownloadData(__url); } }
                        catch { }
                        if (originalData != null)
                        {
                            response = System.Text.Encoding.GetEncoding("utf-8").GetString(originalData);
                        }
                        else
                        {
                            response = "<products>";
                            response += "<product>";
                            response += "<title>WelraVia(Demo)</title>";
                            response += "<version>2.0.0</version>";
                            response += "<buyurl>http://www.vendor.example</buyurl>";
                            response += "<sales>sales@vendor.example</sales>";
                            response += "<support>support@vendor.example</support>";
                            response += "<helpurl>http://www.vendor.example/products/WelraVia/documentation/</helpurl>";
                            response += "<support_url>http://www.vendor.example/products/WelraVia/contact/?ticket=new</support_url>";
                            response += "<about_url>http://www.vendor.example/products/WelraVia/</about_url>";
                            response += "<contact_url>http://www.vendor.example/products/WelraVia/</contact_url>";
                            response += "<demo_url>http://www.vendor.example/products/WelraVia/</demo_url>";
                            response += "</product>";
                            response += "</products>";
                        }

                        StoreActivationValue(response);
                    }

                    if (response != "")
                    {

                        try
                        {
                            XDocument infoDoc = XDocument.Parse(response);

                            if (infoDoc != null)
                            {
                                foreach (var pd_xml in infoDoc.Elements("product"))
                                {

                                    product.pd_title = pd_xml.Element("title").Value.ToString();
                                    product.pd_version = pd_xml.Element("version").Value.ToString();
                                    product.pd_buyurl = pd_xml.Element("buyurl").Value.ToString();
                                    product.pd_sales = pd_xml.Element("sales").Value.ToString();
                                    product.pd_support = pd_xml.Element("support").Value.ToString();
                                    product.pd_helpurl = pd_xml.Element("helpurl").Value.ToString();
                                    product.pd_support_url = pd_xml.Element("support_url").Value.ToString();
                                    product.pd_about_url = pd_xml.Element("about_url").Value.ToString();
                                    product.pd_contact_url = pd_xml.Element("contact_url").Value.ToString();
                                    product.pd_demo_url = pd_xml.Element("demo_url").Value.ToString();
                                }

                            }
                        }
                        catch { }
                    }
                    return false;
                }
            }
        }
        /// <summary>
        /// Returns the 16-byte MD5 as 32 lowercase hex digits; for example, "abc" gives
        /// 900150983cd24fb0d6963f7d28e17f72. Encoding.Default depends on the runtime and, on .NET
        /// Framework, on the system code page, so non-ASCII input can hash differently across
        /// machines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetMd5Hash(string input)
        {

            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();

            byte[] hash = md5.ComputeHash(System.Text.Encoding.Default.GetBytes(input));

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // "x2" pads each byte to two digits, so 0x0a becomes 0a and the result is always
                // 32 characters long.
                sb.Append(hash[i].ToString("x2"));
            }

            return sb.ToString();

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StoreActivationValue(string value)
        {
            string path = logFilePath; // 경로 
            // CreateSubKey opens the key if it exists and creates it otherwise, so this also works
            // on first run; the value is overwritten on each call.
            Microsoft.Win32.RegistryKey users = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(path); // 해당 경로에 접근
            users.SetValue("qazabeQMobp", value, Microsoft.Win32.RegistryValueKind.String);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StoreRegistrationValue(string value)
        {
            string path = logFilePath; // 경로 
            Microsoft.Win32.RegistryKey users = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(path); // 해당 경로에 접근
            // Uses the same key as StoreActivationValue but a different value name, so the two
            // values never overwrite each other.
            users.SetValue("YqPdzaaqKpkXBkMZQgg", value, Microsoft.Win32.RegistryValueKind.String);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsWithinRange(DateTime check, DateTime first, DateTime last)
        {
            // Both ends are inclusive, so a check equal to first or to last counts as within
            // range; if first is later than last, every check fails.
            return first <= check && check <= last;
        }

        /// <summary>
        /// Expects Base64 of a 4-byte length prefix followed by GZip data. The prefix is read with
        /// BitConverter in the machine's byte order and sizes the output buffer; for example, 24
        /// decoded bytes give a 4-byte length and 20 compressed bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string DecompressBase64(string value)
        {
            byte[] data = Convert.FromBase64String(value);
            using (MemoryStream ms = new MemoryStream())
            {
                int length = BitConverter.ToInt32(data, 0);
                ms.Write(data, 4, data.Length - 4);
                byte[] buffer = new byte[length];
                // Rewinding after the write is required; otherwise GZipStream would start reading
                // at the end of the stream and find nothing.
                ms.Position = 0;
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Decompress))
                {
                    zip.Read(buffer, 0, buffer.Length);
                }
                return Encoding.UTF8.GetString(buffer);
            }
        }

        /// <summary>
        /// Turns the text into UTF-16 bytes and encrypts them with AES, using a 32-byte key and a
        /// 16-byte IV drawn in that order from one PBKDF2 stream over a fixed passphrase and salt,
        /// then returns Base64. DecryptString rebuilds the same key and IV from the same constants,
        /// so the two round-trip only while both sets of constants match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string EncryptString(string value)
        {
            const string pass = "ENCRYPTION_PASSPHRASE";

            byte[] src = Encoding.Unicode.GetBytes(value);

            using (Aes aes = Aes.Create())
            {
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(pass, Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));

                // GetBytes continues the same stream, so the IV is the 16 bytes that follow the
                // key; swapping these two calls would change both values.
                aes.Key = key.GetBytes(32);
                aes.IV = key.GetBytes(16);

                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(src, 0, src.Length);
                        // Closing the CryptoStream writes the final padded block; reading ms
                        // before this would drop up to the last 16 bytes.
                        cs.Close();
                    }
                    value = Convert.ToBase64String(ms.ToArray());
                }
            }

            return value;
        }

        /// <summary>
        /// Reverses EncryptString: Base64 to bytes, AES decryption with the same derived key and
        /// IV, then UTF-16 back to text. Input made with another key, or a damaged string, fails
        /// with a CryptographicException when the stream closes; invalid Base64 throws a
        /// FormatException before that.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string DecryptString(string value)
        {
            const string pass = "ENCRYPTION_PASSPHRASE";

            // Spaces become '+' first, because '+' is a Base64 character that URL or form decoding
            // turns into a space.
            value = value.Replace(" ", "+");

            byte[] src = Convert.FromBase64String(value);

            using (Aes aes = Aes.Create())
            {
                Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(pass, Encoding.ASCII.GetBytes("SALT_PLACEHOLDER"));

                aes.Key = key.GetBytes(32);
                aes.IV = key.GetBytes(16);

                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(src, 0, src.Length);
                        cs.Close();
                    }
                    value = Encoding.Unicode.GetString(ms.ToArray());
                }
            }

            return value;
        }


        /// <summary>
        /// Sets check on every descendant, depth first. The recursion returns false on every path,
        /// so it never stops early and the return value carries nothing. Each change of Checked
        /// raises folderTree's AfterCheck event, so OnFolderTreeAfterCheck runs for the nodes this
        /// changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool SetNodesChecked(TreeNode node, bool check)
        {
            if (node.Nodes.Count == 0)
                return false;

            foreach (TreeNode t in node.Nodes)
            {
                t.Checked = check;
                if (SetNodesChecked(t, check))
                    return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormLoad(object sender, EventArgs e)
        {
            // Invoke from the UI thread runs AssignTreeImages immediately, before anything below.
            folderTree.Invoke(new MethodInvoker(AssignTreeImages));

            try
            {
                // ColorDepth and ImageSize are set before the lists are handed to IconListManager
                // and the attachment list, because changing either one on an ImageList discards
                // the images it already holds.
                smallImages.ColorDepth = ColorDepth.Depth32Bit;
                largeImages.ColorDepth = ColorDepth.Depth32Bit;

                smallImages.ImageSize = new Size(16, 16);
                largeImages.ImageSize = new Size(16, 16);

                iconManager = new IconListManager(smallImages, largeImages);
                attachmentList.SmallImageList = smallImages;
                attachmentList.LargeImageList = largeImages;
            }
            catch
            {

            }

            // GetTempPath returns the current user's temp folder with a trailing separator.
            attachmentBasePath = Path.GetTempPath();

            // The worker starts before the dialog below, so activation work can run while the
            // dialog is open; the dialog reads product as it stands when its Load runs.
            StartBackgroundActivation();
            ConfigureColumnImages();

            EvaluationsDlg aboutbox = new EvaluationsDlg();
            aboutbox.Owner = this;
            aboutbox.pd = product;
            aboutbox.StartPosition = FormStartPosition.CenterParent;
            aboutbox.FormClosed += OnDialogClosed;
            // ShowDialog blocks this Load handler until the dialog closes, by which time
            // OnDialogClosed has run; the main form is shown only after that.
            aboutbox.ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExitClick(object sender, EventArgs e)
        {
            // Close raises FormClosing, which OnFormClosing handles and which can still cancel the
            // exit.
            Close();
        }
       
    }
}
