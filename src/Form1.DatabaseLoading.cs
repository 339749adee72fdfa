/*
 * Loads the folder structure of a Domino database file on a background thread and mirrors it in
 * folderTree. BackgroundThreadWorker opens the file through a NotesSession and walks its views. It
 * records each view that passes ContainsExcludedTerm as a FolderList in folders, and it hands a
 * cleaned backslash path to AddTreeNodes, which builds nested nodes under one root node.
 * getFolderClass picks an IPF item class string for a view path, and getImageIndex picks an image
 * index for each node path that AddTreeNodes builds. Control changes go through folderTree.Invoke
 * when called off the UI thread, and a final block resets the loading UI and reports completion
 * whether or not loading succeeded.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Domino;

namespace WelraVia
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs on a BackgroundWorker thread, so every control access is marshalled with Invoke
        /// when InvokeRequired; rootNode is assigned inside that delegate and the synchronous
        /// Invoke guarantees it is set before the loop below uses it.
        /// </summary>
        private void BackgroundThreadWorker(object sender, DoWorkEventArgs e)
        {
            TreeNode rootNode = null;
            // When the file does not exist, nothing is loaded and control falls straight through
            // to the UI reset and the completion message at the end.
            if (File.Exists(sourceFilePath))
            {
                if (folderTree.InvokeRequired)
                {
                    folderTree.Invoke((MethodInvoker)delegate ()
                    {
                        folderTree.Nodes.Clear();
                        buttonPanel.Visible = true;
                        loadingLabel.Text = EntryPrg.SelectMail.ToString();
                        loadingCircle.Active = true;
                        rootNode = folderTree.Nodes.Add(sourceFilePath);
                    });
                }
                else
                {
                    folderTree.Nodes.Clear();
                    buttonPanel.Visible = true;
                    loadingLabel.Text = EntryPrg.SelectMail.ToString();
                    loadingCircle.Active = true;
                    rootNode = folderTree.Nodes.Add(sourceFilePath);
                }
                // A failure while opening the session or database lands in the outer catch, which
                // shows the message. That includes Views not coming back as an object[], because
                // the as-cast then yields null and the foreach throws. The UI reset below still
                // runs afterwards.
                try
                {
                    ApplyAsposeLicense();
                    notesSession = new NotesSession();
                    notesSession.Initialize("");
                    // With ConvertMime off, MIME content in documents is left as MIME rather than
                    // converted to rich text when read through this session.
                    notesSession.ConvertMime = false;
                    notesDatabase = notesSession.GetDatabase("", sourceFilePath, false);
                    // A null database skips the view loop entirely, leaving only the root node in
                    // the tree.
                    if (notesDatabase != null)
                    {
                        object[] views = notesDatabase.Views as object[];
                        foreach (object view in views)
                        {
                            // Each view has its own try, so a view that throws shows its message
                            // and the loop continues with the next view.
                            try
                            {
                                NotesView nView = view as NotesView;
                                // currentViewName holds the current view name and is rewritten below
                                // with a prefix, so it stays valid only for this iteration.
                                currentViewName = nView.Name;
                                FolderList folder = new FolderList();

                                object viewaliases = nView.Aliases;

                                folder.foldername = nView.Name;
                                // record takes the view's entry count as reported by Domino.
                                folder.record = nView.EntryCount;
                                if (folderTree.InvokeRequired)
                                {
                                    folderTree.Invoke((MethodInvoker)delegate ()
                                    {
                                        statusLabel.Text = "[Prepared folders:" + folder.foldername.ToString() + "]";
                                    });
                                }
                                else
                                {
                                    statusLabel.Text = "[Prepared folders:" + folder.foldername.ToString() + "]";
                                }
                                // Views that ContainsExcludedTerm rejects are neither added to folders
                                // nor shown in the tree.
                                if (!ContainsExcludedTerm(currentViewName))
                                {
                                    // Both branches do the same work. They keep a fixed list of
                                    // names unchanged and give every other name a 归档目录 prefix, and
                                    // they differ only in how that prefix is joined.
                                    if (currentViewName.Contains("(全部文档)"))
                                    {
                                        // A name in this fixed list is stored as folderpath
                                        // exactly as the view reports it, so its tree position
                                        // comes from its own segments.
                                        if (currentViewName == "所有公共文档|{e194c1e8-cacc-45b1-b1d9-fb07df41df73}\\日记|{c475af63-5227-49b7-91d9-461f24d27529}" ||
                                            currentViewName == "所有公共文档|Internet 邮件" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\正在发送" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\已发布" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\存档" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\我的文件夹" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\任务" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\日记" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\正在发送\\日历" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\任务\\已完成" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\正在发送\\作废" ||
                                            currentViewName == "已归档|{50F6C273-E5F5-4188-8B53-C10C5DF3FCAA}")
                                        {
                                            folder.folderpath = currentViewName;
                                            // The class is taken from the raw view name.
                                            // getFolderClass strips the same markers itself.
                                            folder.type = getFolderClass(currentViewName);

                                            folders.Add(folder);

                                            // Only the tree path is stripped of the three markers;
                                            // folderpath keeps the raw name. For example, the
                                            // archived name in the list above reduces to just its
                                            // braced identifier and becomes a single node under
                                            // rootNode.
                                            String treePath = folder.folderpath;
                                            treePath = treePath.Replace("(全部文档)", "");
                                            treePath = treePath.Replace("所有公共文档|", "");
                                            treePath = treePath.Replace("已归档|", "");
                                            AddTreeNodes(rootNode, treePath, '\\');
                                        }
                                        else
                                        {
                                            // The class is computed before the prefix is added, so
                                            // the prefix never influences it.
                                            folder.type = getFolderClass(currentViewName);
                                            currentViewName = @"归档目录" + currentViewName;
                                            folder.folderpath = currentViewName;
                                            folders.Add(folder);

                                            String treePath = folder.folderpath;
                                            treePath = treePath.Replace("(全部文档)", "");
                                            treePath = treePath.Replace("所有公共文档|", "");
                                            treePath = treePath.Replace("已归档|", "");
                                            AddTreeNodes(rootNode, treePath, '\\');
                                        }
                                    }
                                    else
                                    {
                                        if (currentViewName == "所有公共文档|{e194c1e8-cacc-45b1-b1d9-fb07df41df73}\\日记|{c475af63-5227-49b7-91d9-461f24d27529}" ||
                                            currentViewName == "所有公共文档|Internet 邮件" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\正在发送" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\已发布" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\存档" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\我的文件夹" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\任务" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\日记" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\正在发送\\日历" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\任务\\已完成" ||
                                            currentViewName == "所有公共文档|Internet 邮件\\正在发送\\作废" ||
                                            currentViewName == "已归档|{50F6C273-E5F5-4188-8B53-C10C5DF3FCAA}")
                                        {
                                            folder.folderpath = currentViewName;
                                            folder.type = getFolderClass(currentViewName);

                                            folders.Add(folder);

                                            String treePath = folder.folderpath;
                                            treePath = treePath.Replace("(全部文档)", "");
                                            treePath = treePath.Replace("所有公共文档|", "");
                                            treePath = treePath.Replace("已归档|", "");
                                            AddTreeNodes(rootNode, treePath, '\\');
                                        }
                                        else
                                        {
                                            folder.type = getFolderClass(currentViewName);
                                            // Joining with a backslash makes 归档目录 its own tree
                                            // level. A view named A\B becomes 归档目录\A\B, which
                                            // AddTreeNodes turns into three nested nodes under
                                            // rootNode.
                                            currentViewName = @"归档目录\" + currentViewName;
                                            folder.folderpath = currentViewName;
                                            folders.Add(folder);
                                            String treePath = folder.folderpath;
                                            treePath = treePath.Replace("(全部文档)", "");
                                            treePath = treePath.Replace("所有公共文档|", "");
                                            treePath = treePath.Replace("已归档|", "");
                                            AddTreeNodes(rootNode, treePath, '\\');
                                        }                                        
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message.ToString());

                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }

            // This reset runs in every case: missing file, load failure, or success.
            if (folderTree.InvokeRequired)
            {
                folderTree.Invoke((MethodInvoker)delegate ()
                {
                    progressBar.Value = 0;
                    // The tree is sorted and expanded only once, after all nodes are in place,
                    // rather than after each insertion.
                    folderTree.Sort();
                    folderTree.ExpandAll();
                    statusLabel.Text = "";
                    statusLabel.Visible = false;
                    buttonPanel.Visible = false;
                    loadingLabel.Text = EntryPrg.CompletesSearching.ToString();
                    loadingCircle.Active = false;
                });
            }
            else
            {
                progressBar.Value = 0;
                folderTree.Sort();
                folderTree.ExpandAll();
                statusLabel.Text = "";
                statusLabel.Visible = false;
                buttonPanel.Visible = false;
                loadingLabel.Text = EntryPrg.CompletesSearching.ToString();
                loadingCircle.Active = false;
            }
            // The message is shown from the worker thread after the reset and appears even when no
            // file was found.
            MessageBox.Show(EntryPrg.LoadingComplete.ToString(), product.pd_title);

        }
        
        /// <summary>
        /// Strips the same three markers as the loader, then tests the lowercased path against
        /// fixed substrings in order. The first match wins, and no match falls back to IPF.Note.
        /// The result is always one of IPF.Note, IPF.Appointment, IPF.Contact or IPF.Task.
        /// </summary>
        public string getFolderClass(String subPath)
        {
            subPath = subPath.Replace("(全部文档)", "");
            subPath = subPath.Replace("所有公共文档|", "");
            subPath = subPath.Replace("已归档|", "");
            string category = "IPF.Note";
            // Several branches assign the same IPF.Note as the default. Because the order matters,
            // a path matching one of these earlier substrings returns IPF.Note even if it also
            // contains a later substring that maps to another class.
            if (subPath.ToLower().Contains("å·¥ä½œå®¤"))
            {
                category = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("æ¨¡æ¿"))
            {
                category = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("éƒ¨ç½²"))
            {
                category = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("å­˜æ¡£"))
            {
                category = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("æå‰æ¸…ç†"))
            {
                category = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("å·²åˆ é™¤"))
            {
                category = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("{e194c1e8-cacc-45b1-b1d9-fb07df41df73}\\æ—¥è®°|{c475af63-5227-49b7-91d9-461f24d27529}"))
            {
                // Appointment, Contact and Task come only from the branches that test a path with
                // a backslash separator in the substring.
                category = "IPF.Appointment";
            }
            else if (subPath.ToLower().Contains("internet é‚®ä»¶\\æˆ‘çš„æ–‡ä»¶å¤¹"))
            {
                category = "IPF.Contact";
            }
            else if (subPath.ToLower().Contains("internet é‚®ä»¶\\æ­£åœ¨å‘é€"))
            {
                category = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("internet é‚®ä»¶\\å·²å‘å¸ƒ"))
            {
                category = "IPF.Contact";
            }
            else if (subPath.ToLower().Contains("internet é‚®ä»¶\\æ—¥è®°"))
            {
                category = "IPF.Appointment";
            }
            else if (subPath.ToLower().Contains("internet é‚®ä»¶\\å­˜æ¡£"))
            {
                category = "IPF.Note";
            }
            else if (subPath.ToLower().Contains("internet é‚®ä»¶\\ä»»åŠ¡"))
            {
                category = "IPF.Task";
            }
            else
            {
                category = "IPF.Note";
            }
            return category;
        }
        /// <summary>
        /// Unlike getFolderClass, this compares the whole path for equality, so a listed value only
        /// matches a node at exactly that depth. The path must start with a backslash and carry no
        /// trailing one, the form AddTreeNodes passes in. For example, \归档目录\智能邮箱\收件箱 gives 6, and
        /// any unlisted path gives 0.
        /// </summary>
        public int getImageIndex(String subPath)
        {
            subPath = subPath.Replace("(全部文档)", "");
            subPath = subPath.Replace("所有公共文档|", "");
            subPath = subPath.Replace("已归档|", "");
            int category = 0;
            if (subPath == @"\归档目录\智能邮箱\联系人\收件人信息存档")
            {
                category = 5;
            }
            else if (subPath == @"\归档目录\未知域名邮箱存档\已删除")
            {
                category = 12;
            }
            else if (subPath == @"\归档目录\智能邮箱\已删除")
            {
                category = 3;
            }
            else if (subPath == @"\归档目录\智能邮箱\姗撻櫎闁")
            {
                category = 8;
            }
            else if (subPath == @"\归档目录\智能邮箱\未能投递的邮件")
            {
                category = 2;
            }
            else if (subPath == @"\归档目录\智能邮箱\未能投送的邮件")
            {
                category = 10;
            }
            else if (subPath == @"\归档目录\智能邮箱\收件箱")
            {
                category = 6;
            }
            else if (subPath == @"\归档目录\智能邮箱\浠跺")
            {
                category = 4;
            }
            else if (subPath == @"\归档目录\智能邮箱\送件箱")
            {
                category = 3;
            }
            else if (subPath == @"\归档目录\收件人信息存档")
            {
                category = 0;
            }
            else if (subPath == @"\归档目录\未知域名邮箱存档\杩欐槸鎶曢€掑け璐ョ殑閭欢")
            {
                category = 3;
            }
            else if (subPath == @"\归档目录\未知域名邮箱存档\鍙戦€佸け璐ヤ俊鎭@")
            {
                category = 3;
            }
            else if (subPath == @"\归档目录\未知域名邮箱存档\閭欢铚楳瘔鐜枫釈鎸鍦鎭@")
            {
                category = 0;
            }
            else if (subPath == @"\归档目录\未知域名邮箱存档\閭欢铚楳瘔鐜枫釈鎸鍦鎭浡寜鍙戜欢浜哄垎绫บ")
            {
                category = 0;
            }
            else if (subPath == @"\归档目录\未知域名邮箱存档\閭欢铚楳瘔鐜枫釈鎸鍦鎭浡璁㈤槄")
            {
                category = 0;
            }
            else if (subPath == @"\归档目录\办公室管理\工作室2\工作室文档\工作室文档" || subPath.Contains("internet é‚®ä»¶\\æˆ‘çš„æ–‡ä»¶å¤¹") || subPath.Contains("internet é‚®ä»¶\\é‚®ä»¶åˆ†ç±»"))
            {
                // This is the only branch that also uses Contains, so any deeper node whose path
                // holds one of those two substrings also gets 7.
                category = 7;
            }
            else
            {
                category = 0;
            }
            return category;
        }
        /// <summary>
        /// Walks the separated path one segment at a time below treeView. It reuses a node whose
        /// key matches the path so far, or creates one under the previous level, so repeated or
        /// overlapping paths share their common prefix. treeView here is a TreeNode, normally
        /// rootNode, not the TreeView control.
        /// </summary>
        private void AddTreeNodes(TreeNode treeView, string path, char pathSeparator)
        {
            String subPathAgg;
            // An empty path still splits into one empty part, and a leading separator gives an
            // empty first part. Each empty part becomes a node with empty text.
            String[] pathParts = path.Split(pathSeparator);
            TreeNode[] foundNodes = null;
            TreeNode lastNode = null;
            Int32 imageIndex = 0;
            subPathAgg = string.Empty;
            for (Int32 i = 0; i < pathParts.Length; i++)
            {
                String subPath = pathParts[i];
                // The key is the cumulative path with a trailing separator. For a\b, the first
                // pass uses a\ and the second uses a\b\, so two nodes with the same text under
                // different parents keep distinct keys.
                subPathAgg += subPath + pathSeparator;
                // The search covers every descendant of treeView, not only its direct children,
                // and the first hit is taken. A key that already exists anywhere below the root is
                // therefore reused rather than duplicated.
                foundNodes = treeView.Nodes.Find(subPathAgg, true);
                if (foundNodes.Length == 0)
                {
                    // The image index is computed on the calling thread, before Invoke. The
                    // trailing separator is removed and one is prepended, so a\b\ is looked up as
                    // \a\b.
                    imageIndex = getImageIndex(pathSeparator + subPathAgg.Remove(subPathAgg.Length - 1));

                    if (folderTree.InvokeRequired)
                    {
                        // lastNode is captured by the delegate. The synchronous Invoke guarantees
                        // the new node is stored before the next iteration reads lastNode.
                        folderTree.Invoke((MethodInvoker)delegate ()
                        {
                            // A null lastNode means this is the first segment, so the node goes
                            // directly under treeView. Later segments nest under the node created
                            // or found in the previous pass.
                            if (lastNode == null)
                            {
                                lastNode = treeView.Nodes.Add(subPathAgg, subPath, imageIndex, imageIndex);
                            }
                            else
                            {
                                lastNode = lastNode.Nodes.Add(subPathAgg, subPath, imageIndex, imageIndex);
                            }
                        });
                    }
                    else
                    {
                        if (lastNode == null)
                        {
                            lastNode = treeView.Nodes.Add(subPathAgg, subPath, imageIndex, imageIndex);
                        }
                        else
                        {
                            lastNode = lastNode.Nodes.Add(subPathAgg, subPath, imageIndex, imageIndex);
                        }
                    }
                }
                else
                {
                    // The existing node becomes the parent for the next segment, and nothing is
                    // added at this level.
                    lastNode = foundNodes[0];
                }
            }
        }
    }
}
