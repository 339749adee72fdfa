/*
 * Lets the user pick a mail-store file, reset the form and start loading it on a BackgroundWorker,
 * and turns the shared folders list into a hierarchy under the first root node of folderTree.
 * BuildFolderTree reads folders, keeps only the entries whose type text matches the requested
 * kind, and merges their backslash-separated paths into nested nodes keyed by cumulative path.
 * Checking or unchecking a node spreads that state through SetNodesChecked, between
 * BeginTreeUpdate and EndTreeUpdate calls. GetFolderTypeRank maps a folder title or path to a rank
 * from 0 to 10, and ContainsExcludedTerm tests a path against a fixed list of lower-case
 * fragments. ApplyAsposeLicense sets the Aspose.Email license from a stored string and ignores any
 * failure.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Reflection;
using System.Runtime.CompilerServices;
using MRG.Controls.UI;

namespace WelraVia
{
    /// <summary>
    /// Main Form
    /// </summary>
    public partial class Form1 : Form 
    {

        #region  ialisation

        /// <summary>
        /// Returns true when the lower-cased path contains any listed fragment, and false
        /// otherwise. Matching is substring-based and ignores case, so "X/Library/Doc" matches
        /// "/library/". A fragment with a closing slash needs text after the folder name:
        /// "X/library" alone does not match. Fragments ending in ".nsf" or "mail.box" have no
        /// closing slash and match wherever that text appears. Only forward slashes are matched, so
        /// a backslash-separated path never hits a fragment. A null argument throws
        /// NullReferenceException from ToLower.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private Boolean ContainsExcludedTerm(string tmp)
        {
            // Despite its name, a true value here means the path contains an excluded fragment.
            Boolean blnOkay = false;
            // The first fragment that matches ends the chain, so the order of the checks does not
            // change the result, only how many comparisons are made.
            if (tmp.ToLower().Contains("/approvals/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/notebooks/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/outreach/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/applications.nsf"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/contentstore/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/contacts/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/contactrecords/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/discussion/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/internalnews/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/kna_admin/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/learning/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/library/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/mail.box"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/membersapplication/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/member.nsf"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/notebooks/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/pages/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/projectmanagement/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/quickplace/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/reportrecords/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/rms/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/sharepoint.nsf"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/sharepointdata/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/test/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/tmp/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/travel/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/uat/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/webdemo/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/ficmember/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/bd_admin/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/hr_admin/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/tmp/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/bops_admin/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/budgetvaluesandcharges/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/callerid.nsf"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/changemanagement/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/communityonline/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/compliance/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/configurationdocuments/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/conference/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/corporaterecords/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/corporatesystems_admin/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/devteam/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/escalator/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/finance_admin/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/fm_admin/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/hotline/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/installationvaluesandcharges/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/intranetmanagement/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/itmonitoringdashboard/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/knatimesheetsadmin/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/knm_admin/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/ksp/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/la_admin/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/mm_admin/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/mobility/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/newsroom/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/patientinformationaccessmanagement/"))
                blnOkay = true;
            else if (tmp.ToLower().Contains("/patientinquiry/"))
                blnOkay = true;
            // Stays false when none of the fragments occur in the path, including for an empty
            // string.
            return blnOkay;
        }

        /// <summary>
        /// Ranks a folder by its title (tekstTMP) and its path (tmp) on a scale from 0 to 10, and
        /// the first matching branch decides the rank. A title equal to this.ProductName ranks 0.
        /// Title matches are exact and case-sensitive. Path checks use a case-sensitive Contains,
        /// so "/Dept/" does not match "/dept/". Example: title "Misc" with path "a/region/b" fails
        /// every earlier test and gets 9. With path "a/dept/region/" the departments branch comes
        /// first, so the result is 2.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private int GetFolderTypeRank(String tekstTMP, string tmp)
        {
            // The initial 0 is always overwritten, because the final else assigns 10 when nothing
            // else matches.
            int itype = 0;
            // This test runs before any use of tmp, so a null tmp only throws once the chain
            // reaches the first Contains check, in the departments branch.
            if (tekstTMP == this.ProductName)
            {
                itype = 0;
            }
            else if (tekstTMP == "($PROFILE)" || tekstTMP == "($Profiles)")
            {
                // The two profile titles share rank 3.
                itype = 3;
            }
            else if (tekstTMP == "($Users)" || tekstTMP == "($people)")
            {
                // Rank 10 is the same value the final else gives to unknown titles, so these
                // folders cannot be told apart from unrecognised ones by rank.
                itype = 10;
            }
            else if (tekstTMP == "($USRMNU)")
            {
                itype = 9;
            }
            else if (tekstTMP == "~($USRMNU)")
            {
                // The "~" prefixed variant gets a different rank (7) from the plain "($USRMNU)"
                // title (9).
                itype = 7;
            }
            else if (tekstTMP == "($KnaMember)")
            {
                itype = 5;
            }
            else if (tekstTMP == "($KNMHelp)")
            {
                itype = 10;
            }
            else if (tekstTMP == "~($KNMHelp)")
            {
                // Here too the "~" variant (4) differs from the plain "($KNMHelp)" title, which
                // gets 10.
                itype = 4;
            }
            else if (tekstTMP == "($Departments)" || tmp.Contains("/dept/") || tmp.Contains("/departments/"))
            {
                // The path tests in this branch and the next three let a folder be ranked by where
                // it sits even when its title is not one of the listed ones.
                itype = 2;
            }
            else if (tekstTMP == "($Divisions)" || tmp.Contains("/division/") || tmp.Contains("/divisions/"))
            {
                itype = 1;
            }
            else if (tekstTMP == "~($Services)" || tmp.Contains("/serv_offr/") || tmp.Contains("/services/"))
            {
                // Only the "~" form of the services title is tested, so a plain "($Services)"
                // title can reach this rank only through its path.
                itype = 8;
            }
            else if (tekstTMP == "($Sections)" || tmp.Contains("/sections/") || tmp.Contains("/section/"))
            {
                itype = 6;
            }
            else if (tekstTMP == "($KNACALL)")
            {
                itype = 10;
            }
            else if (tekstTMP == "($FAOOffices)" || tekstTMP == "($Offices)" || tekstTMP == "($Regions)" || tmp.Contains("/region/") || tmp.Contains("/regions/"))
            {
                // Regions and the office titles share rank 9 with "($USRMNU)".
                itype = 9;
            }
            else if (tekstTMP == "($tim_mig_os)")
            {
                itype = 10;
            }
            else if (tekstTMP == "($Rooms)")
            {
                itype = 10;
            }
            else if (tekstTMP == "($Resources)")
            {
                itype = 10;
            }
            else
            {
                // Every title not matched above, with a path that holds none of the tested
                // fragments, falls through to 10.
                itype = 10;
            }

            return itype;
        }

        /// <summary>
        /// Builds the Aspose.Email license from a stored string and applies it. The string is
        /// passed through DecryptString and then DecompressBase64. The resulting text is turned
        /// into UTF-8 bytes, wrapped in a MemoryStream and passed to License.SetLicense. Both catch
        /// blocks are empty, so a failure at any step leaves the program running without the
        /// license set and without any message.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void ApplyAsposeLicense()
        {
            try
            {
                try
                {
                    string aspose_license_key_ = "ASPOSE_LICENSE_PLACEHOLDER";
                    Aspose.Email.License asposeLicense = new Aspose.Email.License();
                    // DecryptString must run before DecompressBase64, because the decompression
                    // step works on the decrypted text.
                    aspose_license_key_ = DecryptString(aspose_license_key_);
                    string tmp1 = DecompressBase64(aspose_license_key_);
                    // SetLicense takes a stream, so the license text is wrapped in an in-memory
                    // stream of its UTF-8 bytes.
                    Stream isLicensed = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(tmp1));
                    isLicensed.Seek(0L, System.IO.SeekOrigin.Begin);
                    asposeLicense.SetLicense(isLicensed);
                    // The stream is closed only on success. If SetLicense throws, the inner catch
                    // swallows the error and the stream is never closed.
                    isLicensed.Close();

                }
                catch { }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region functions
        /// <summary>
        /// select file function
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnOpenFileClicked(object sender, EventArgs e)
        {
            // Handler for the open-file action. It shows a file dialog and, only when the user
            // confirms, resets the shared state and the three controls before a BackgroundWorker
            // starts running BackgroundThreadWorker.
            OpenFileDialog fileDialog = new OpenFileDialog();
            // Each filter is a pair of a display label and a pattern, separated by "|". The first
            // pair (*.KNSF) is the default, and the last one allows any file.
            fileDialog.Filter = "KNSF (*.KNSF)|*.KNSF|KNDF (*.KNDF)|*.KNDF|PST (*.PST)|*.PST|EML (*.EML)|*.EML|MSG (*.MSG)|*.MSG|ONB (*.ONB)|*.ONB|XML (*.XML)|*.XML|All Files (*.*)|*.*";
            fileDialog.RestoreDirectory = false;
            fileDialog.ShowHelp = true;
            // A cancelled dialog returns anything other than OK, which leaves the current file,
            // folders and controls untouched.
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // sourceFilePath holds the full path. destinationStoreName holds the lower-cased
                // file name with every ".knsf" removed, e.g. "Archive.KNSF" becomes "archive".
                // Other extensions are kept, so "Box.KNDF" becomes "box.kndf".
                sourceFilePath = fileDialog.FileName;
                // folders is replaced with a new empty list before loading starts, so a
                // BuildFolderTree call made at this point adds no nodes under the root.
                folders = new System.Collections.Generic.List<FolderList>();
                string storeName = fileDialog.SafeFileName;
                storeName = storeName.ToLower();
                storeName = storeName.ToLower();
                storeName = storeName.Replace(".knsf", "");
                destinationStoreName = storeName;
                // Invoke runs these delegates on the control's UI thread. The handler is already
                // on that thread, so they run one after another before the worker is started, and
                // no nodes or messages from the previous file remain.
                folderTree.Invoke(new MethodInvoker(ClearFolderTree));
                folderTree.Invoke(new MethodInvoker(EnableFolderTree));
                messageListView.Invoke(new MethodInvoker(ClearMessageList));
                try
                {
                    try
                    {
                        // BackgroundThreadWorker runs on a thread-pool thread. No completion handler is
                        // attached here, and an error while starting the worker is ignored. The
                        // status text below is set anyway, and it may appear after the work has
                        // already begun.
                        BackgroundWorker worker_load_knsf_kndf = new BackgroundWorker();
                        // The worker only does work through this DoWork subscription, and it must
                        // be attached before RunWorkerAsync is called.
                        worker_load_knsf_kndf.DoWork += new DoWorkEventHandler(BackgroundThreadWorker);
                        worker_load_knsf_kndf.RunWorkerAsync();
                    }
                    catch { }

                    statusLabel.Text = "Loading .KNSF or .KNDF file ...";
                    statusLabel.Visible = true;
                }
                catch (Exception c)
                {
                    // Worker start-up errors are swallowed by the inner catch, so this box only
                    // shows errors thrown by the status label updates, with product.pd_title as
                    // its caption.
                    MessageBox.Show(c.Message, product.pd_title);
                }
            }
        }

        /// <summary>
        /// Runs after a node's check box changes and passes the node's new Checked value to
        /// SetNodesChecked. The if/else gives the same result as passing e.Node.Checked directly.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void OnFolderTreeAfterCheck(object sender, TreeViewEventArgs e)
        {
            // The propagation is wrapped in BeginTreeUpdate and EndTreeUpdate, both invoked on the
            // tree's thread, so the begin call must come before SetNodesChecked and the end call
            // after it.
            folderTree.Invoke(new MethodInvoker(BeginTreeUpdate));
            if (e.Node.Checked)
            {
                SetNodesChecked(e.Node, true);
            }
            else
            {
                SetNodesChecked(e.Node, false);
            }
            folderTree.Invoke(new MethodInvoker(EndTreeUpdate));
        }

        /// <summary>
        /// builds the folder tree for the given folder kind
        /// </summary>
        /// <param name="checker"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void BuildFolderTree(string checker)
        {

            // Builds the tree under the first root node from folders. The checker value picks
            // which entries are used: "($KNACALL)" takes every entry with a non-null path, and
            // each other recognised value keeps only the entries whose lower-cased type contains a
            // matching fragment. A checker that matches none of the branches leaves the root empty
            // after the clear. Without a root node the method returns at once and changes nothing.
            if (folderTree.Nodes.Count == 0)
            {
                return;
            }

            else
            {
                // Only the root's children are removed, so the root node and its text remain, and
                // that text is then used to trim each path.
                folderTree.Nodes[0].Nodes.Clear();
            }
            // Paths are split on backslashes. Forward slashes are not separators; they are
            // stripped from each segment instead.
            char separator = '\\';
            foreach (FolderList folder in folders)
            {
                // Each branch below uses the same path-merging steps and differs only in which
                // type filter it applies. "($KNACALL)" applies no filter, so every folder with a
                // path is added.
                if (checker == "($KNACALL)")
                {
                    string path = "";
                    TreeNode node = null;
                    string folderPath = folder.folderpath;
                    if (folderPath != null)
                    {
                        // Every occurrence of the root's text is removed, not only a leading one.
                        // Example: with root "Store" and path "Store\Inbox\Work", the result is
                        // "\Inbox\Work", which splits into "", "Inbox" and "Work".
                        folderPath = folderPath.Replace(folderTree.Nodes[0].Text, "");
                        foreach (string rawSegment in folderPath.Split(separator))
                        {
                            // Empty pieces, such as the one before a leading backslash or between
                            // doubled backslashes, are skipped and do not add a level.
                            if (rawSegment != "")
                            {
                                // These removals are case-sensitive, so "/", "sstore" and
                                // "MailGuid" are dropped wherever they appear in the segment, but
                                // "SStore" is kept.
                                string segment = rawSegment.Replace(@"/", "");
                                segment = segment.Replace(@"sstore", "");
                                segment = segment.Replace(@"MailGuid", "");
                                // The node key is the cumulative cleaned path with a trailing
                                // backslash. From the example above, "Inbox" gets key "Inbox\" and
                                // "Work" gets key "Inbox\Work\". Two folders that share a prefix
                                // therefore share the same parent nodes.
                                path = path + segment + separator;
                                int treeImgInd = getImageIndex(segment);
                                // Find with searchAllChildren true looks through the whole tree,
                                // so a branch added by an earlier folder in this call is reused
                                // instead of being added again. If several nodes share a key, the
                                // first one found is used.
                                TreeNode[] found = folderTree.Nodes.Find(path, true);
                                if (found.Length == 0)
                                {
                                    if (node == null)
                                    {
                                        // The first new level of a path is added under the root.
                                        // Each later new level is added under the node reached in
                                        // the previous step.
                                        node = folderTree.Nodes[0].Nodes.Add(path, segment, treeImgInd, treeImgInd);
                                    }
                                    else
                                    {
                                        node = node.Nodes.Add(path, segment, treeImgInd, treeImgInd);
                                    }
                                }
                                else
                                {
                                    // When the key already exists, that node becomes the parent
                                    // for the next segment, so only the missing tail of the path
                                    // is added.
                                    node = found[0];
                                }
                                // Each node on the path is expanded as it is reached, so every
                                // added folder is visible without the user opening its parents.
                                node.Expand();
                            }//endif
                        }//end rawSegment
                    }//endif
                }//end checker
                else if (checker == "foldertype=mail")
                {
                    string path = "";
                    TreeNode node = null;
                    string folderPath = folder.folderpath;
                    if (folderPath != null)
                    {
                        // folder.type is read only when folderPath is non-null. A null type throws
                        // NullReferenceException here and stops the whole build, leaving the tree
                        // partly filled.
                        if (folder.type.ToLower().Contains("foldertype=mail"))
                        {
                            folderPath = folderPath.Replace(folderTree.Nodes[0].Text, "");
                            foreach (string rawSegment in folderPath.Split(separator))
                            {
                                if (rawSegment != "")
                                {
                                    string segment = rawSegment.Replace(@"/", "");
                                    segment = segment.Replace(@"sstore", "");
                                    segment = segment.Replace(@"MailGuid", "");
                                    path = path + segment + separator;
                                    int treeImgInd = getImageIndex(segment);
                                    TreeNode[] found = folderTree.Nodes.Find(path, true);
                                    if (found.Length == 0)
                                    {
                                        if (node == null)
                                        {
                                            node = folderTree.Nodes[0].Nodes.Add(path, segment, treeImgInd, treeImgInd);
                                        }
                                        else
                                        {
                                            node = node.Nodes.Add(path, segment, treeImgInd, treeImgInd);
                                        }
                                    }
                                    else
                                    {
                                        node = found[0];
                                    }
                                    node.Expand();
                                }//endif
                            }//end rawSegment
                        }
                    }//endif
                }
                else if (checker == "($Divisions)")
                {
                    string path = "";
                    TreeNode node = null;
                    string folderPath = folder.folderpath;
                    if (folderPath != null)
                    {
                        // The checker is compared exactly and with case ("($Divisions)"), while
                        // the folder's type is lower-cased and searched for the lower-case
                        // "formtype=($divisions)".
                        if (folder.type.ToLower().Contains("formtype=($divisions)"))
                        {
                            folderPath = folderPath.Replace(folderTree.Nodes[0].Text, "");
                            foreach (string rawSegment in folderPath.Split(separator))
                            {
                                if (rawSegment != "")
                                {
                                    string segment = rawSegment.Replace(@"/", "");
                                    segment = segment.Replace(@"sstore", "");
                                    segment = segment.Replace(@"MailGuid", "");
                                    path = path + segment + separator;
                                    int treeImgInd = getImageIndex(segment);
                                    TreeNode[] found = folderTree.Nodes.Find(path, true);
                                    if (found.Length == 0)
                                    {
                                        if (node == null)
                                        {
                                            node = folderTree.Nodes[0].Nodes.Add(path, segment, treeImgInd, treeImgInd);
                                        }
                                        else
                                        {
                                            node = node.Nodes.Add(path, segment, treeImgInd, treeImgInd);
                                        }
                                    }
                                    else
                                    {
                                        node = found[0];
                                    }
                                    node.Expand();
                                }//endif
                            }//end rawSegment
                        }
                    }//endif
                }
                else if (checker == "($Departments)")
                {
                    string path = "";
                    TreeNode node = null;
                    string folderPath = folder.folderpath;
                    if (folderPath != null)
                    {
                        // Same pattern as the divisions branch: the checker must be exactly
                        // "($Departments)", while the lower-cased type is searched for
                        // "formtype=($departments)".
                        if (folder.type.ToLower().Contains("formtype=($departments)"))
                        {
                            folderPath = folderPath.Replace(folderTree.Nodes[0].Text, "");
                            foreach (string rawSegment in folderPath.Split(separator))
                            {
                                if (rawSegment != "")
                                {
                                    string segment = rawSegment.Replace(@"/", "");
                                    segment = segment.Replace(@"sstore", "");
                                    segment = segment.Replace(@"MailGuid", "");
                                    path = path + segment + separator;
                                    int treeImgInd = getImageIndex(segment);
                                    TreeNode[] found = folderTree.Nodes.Find(path, true);
                                    if (found.Length == 0)
                                    {
                                        if (node == null)
                                        {
                                            node = folderTree.Nodes[0].Nodes.Add(path, segment, treeImgInd, treeImgInd);
                                        }
                                        else
                                        {
                                            node = node.Nodes.Add(path, segment, treeImgInd, treeImgInd);
                                        }
                                    }
                                    else
                                    {
                                        node = found[0];
                                    }
                                    node.Expand();
                                }//endif
                            }//end rawSegment
                        }
                    }//endif
                }
                else if (checker == "formtype=applib")
                {
                    string path = "";
                    TreeNode node = null;
                    string folderPath = folder.folderpath;
                    if (folderPath != null)
                    {
                        // Here the checker text and the type fragment are the same string,
                        // "formtype=applib", so a caller passes the fragment itself.
                        if (folder.type.ToLower().Contains("formtype=applib"))
                        {
                            folderPath = folderPath.Replace(folderTree.Nodes[0].Text, "");
                            foreach (string rawSegment in folderPath.Split(separator))
                            {
                                if (rawSegment != "")
                                {
                                    string segment = rawSegment.Replace(@"/", "");
                                    segment = segment.Replace(@"sstore", "");
                                    segment = segment.Replace(@"MailGuid", "");
                                    path = path + segment + separator;
                                    int treeImgInd = getImageIndex(segment);
                                    TreeNode[] found = folderTree.Nodes.Find(path, true);
                                    if (found.Length == 0)
                                    {
                                        if (node == null)
                                        {
                                            node = folderTree.Nodes[0].Nodes.Add(path, segment, treeImgInd, treeImgInd);
                                        }
                                        else
                                        {
                                            node = node.Nodes.Add(path, segment, treeImgInd, treeImgInd);
                                        }
                                    }
                                    else
                                    {
                                        node = found[0];
                                    }
                                    node.Expand();
                                }//endif
                            }//end rawSegment
                        }
                    }//endif
                }
                else if (checker == "formtype=($services)")
                {
                    string path = "";
                    TreeNode node = null;
                    string folderPath = folder.folderpath;
                    if (folderPath != null)
                    {
                        // As with applib, the checker value must be lower-case to match, because
                        // it is compared exactly against "formtype=($services)".
                        if (folder.type.ToLower().Contains("formtype=($services)"))
                        {
                            folderPath = folderPath.Replace(folderTree.Nodes[0].Text, "");
                            foreach (string rawSegment in folderPath.Split(separator))
                            {
                                if (rawSegment != "")
                                {
                                    string segment = rawSegment.Replace(@"/", "");
                                    segment = segment.Replace(@"sstore", "");
                                    segment = segment.Replace(@"MailGuid", "");
                                    path = path + segment + separator;
                                    int treeImgInd = getImageIndex(segment);
                                    TreeNode[] found = folderTree.Nodes.Find(path, true);
                                    if (found.Length == 0)
                                    {
                                        if (node == null)
                                        {
                                            node = folderTree.Nodes[0].Nodes.Add(path, segment, treeImgInd, treeImgInd);
                                        }
                                        else
                                        {
                                            node = node.Nodes.Add(path, segment, treeImgInd, treeImgInd);
                                        }
                                    }
                                    else
                                    {
                                        node = found[0];
                                    }
                                    // Expansion happens for each segment of each matching folder,
                                    // so a shared parent is expanded again each time a later
                                    // folder passes through it, with no change in the result.
                                    node.Expand();
                                }//endif
                            }//end rawSegment
                        }
                    }//endif
                }
            }//END ALL RESULT
        }


        #endregion

    }
}
