/*
 * Drives Form1 through its named controls and private fields, fetched by TestUi.Get, after
 * TestUi.Open loads either the sample database or one made by TestUi.BigDatabase. List selects a
 * view's tree node, waits until the expected rows are listed and the tree is enabled again, and
 * returns the filteredHeaders list; DialogTests reuses it. Previews are checked in Emailview.html
 * under the temp folder, and the Outlook bar is clicked through its protected mouse handler.
 * Message boxes are answered through TestUi.Answer and recorded in TestUi.Messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WelraVia.Tests
{
    /// <summary>The main window's jobs (open, check, outlook bar, list, preview, exit) and the loaders' rules.</summary>
    public class Form1Tests
    {
        private static T Get<T>(Form1 form, string name) => TestUi.Get<T>(form, name);

        /// <summary>
        /// Read fresh on each use, so it holds the body of the row previewed last.
        /// </summary>
        private static string ViewHtml => File.ReadAllText(Path.Combine(Path.GetTempPath(), "Emailview.html"));

        /// <summary>Selects the view's tree node and waits until its rows are listed.</summary>
        internal static List<clsMessageHeader> List(Form1 form, string view, int rows)
        {
            TreeView tree = Get<TreeView>(form, "folderTree");
            // Nodes.Find matches node keys at any depth; a view's key is the archive node's text,
            // the view name and a trailing backslash, and Single fails the test if none or several
            // match.
            tree.SelectedNode = tree.Nodes.Find("归档目录\\" + view + "\\", true).Single();
            ListView list = Get<ListView>(form, "messageListView");
            // The row count alone is not enough: waiting for tree.Enabled as well means the loader
            // has finished, since the tree is expected to be disabled while a view loads.
            TestUi.WaitFor(() => list.Items.Count == rows && tree.Enabled);
            // Returns the form's private filteredHeaders list, the headers the load kept.
            return Get<List<clsMessageHeader>>(form, "filteredHeaders");
        }

        /// <summary>Clicks the Outlook bar's button at index, as the mouse does.</summary>
        private static void Click(OutlookStyleControls.OutlookBar bar, int index)
        {
            // OnMouseClick is protected, hence the NonPublic lookup. A y of index * 32 + 10 lands
            // inside button index with the bar's 32-pixel rows: index 1 gives 42, and 42 / 32 = 1.
            typeof(OutlookStyleControls.OutlookBar).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(bar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, index * 32 + 10, 0) });
        }

        private static void Preview(Form1 form, int row)
        {
            Get<ListView>(form, "messageListView").Items[row].Selected = true;
            // DoEvents runs the pending selection messages, so the preview is written before the
            // test reads it.
            Application.DoEvents();
        }

        [Fact]
        public void OpenLoadsEveryViewUnderARootNamedAfterTheFile()
        {
            TestUi.Run(form =>
            {
                TestUi.Open(form, TestUi.SamplePath);
                TreeNode root = Get<TreeView>(form, "folderTree").Nodes.Cast<TreeNode>().Single();
                // The root node's text is the full path of the opened file; under it sits one node
                // whose children are the four views in the order shown.
                Assert.Equal(TestUi.SamplePath, root.Text);
                Assert.Equal(new[] { "($Calendar)", "($Contacts)", "($Inbox)", "($ToDo)" }, root.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                // folders is expected to hold one entry per view.
                Assert.Equal(4, Get<List<FolderList>>(form, "folders").Count);

                // A file gone once chosen: Open clears the tree, no root is added for the missing
                // file, and the load still ends with the completion message.
                string gone = Path.Combine(Path.GetTempPath(), "gone-" + Guid.NewGuid().ToString("N") + ".xml");
                File.Copy(TestUi.SamplePath, gone);
                TestUi.Open(form, gone, () => File.Delete(gone));
                Assert.Empty(Get<TreeView>(form, "folderTree").Nodes);
                Assert.Empty(Get<List<FolderList>>(form, "folders"));
            });
        }

        [Fact]
        public void CheckingAFolderChecksItsWholeSubtree()
        {
            TestUi.Run(form =>
            {
                TestUi.Open(form, TestUi.SamplePath);
                TreeNode root = Get<TreeView>(form, "folderTree").Nodes[0];
                // Checking the root is expected to cascade two levels down: the archive node and
                // each view under it.
                root.Checked = true;
                Assert.All(root.Nodes[0].Nodes.Cast<TreeNode>().Append(root.Nodes[0]), n => Assert.True(n.Checked));
                // Unchecking the archive node clears every view under it, even though the root
                // stays checked.
                root.Nodes[0].Checked = false;
                Assert.All(root.Nodes[0].Nodes.Cast<TreeNode>(), n => Assert.False(n.Checked));
            });
        }

        [Fact]
        public void OutlookBarButtonRebuildsTheTreeAndShowsItsPath()
        {
            TestUi.Run(form =>
            {
                TestUi.Open(form, TestUi.SamplePath);
                OutlookStyleControls.OutlookBar bar = Get<OutlookStyleControls.OutlookBar>(form, "outlookBar");
                // A mouse click on the bar's second button, then on its first ("All Folders").
                Click(bar, 1);
                // left_path2 and left_path1 on 新建任务 are the texts the path label is expected to
                // show for the second and the first button.
                Assert.Equal(新建任务.left_path2, Get<Label>(form, "pathLabel").Text);
                // Button 0 rebuilds the tree, which must again hold a single archive node with the
                // four views.
                Click(bar, 0);
                TreeNode root = Get<TreeView>(form, "folderTree").Nodes[0];
                Assert.Equal("归档目录", root.Nodes.Cast<TreeNode>().Single().Text);
                Assert.Equal(4, root.Nodes[0].Nodes.Count);
                Assert.Equal(新建任务.left_path1, Get<Label>(form, "pathLabel").Text);
            });
        }

        [Fact]
        public void SelectingAFolderListsItsItemsByKindAndExtractsAttachments()
        {
            TestUi.Run(form =>
            {
                TestUi.Open(form, TestUi.SamplePath);
                // Routing by the view-name marker: contacts, calendar, tasks, and mail by default.
                List<clsMessageHeader> mail = List(form, "($Inbox)", 2);
                // Inbox rows are typed IPM.Note; the other views below give IPM.Appointment and
                // IPM.Task, and a contact's name is kept in szFrom.
                Assert.Equal(new[] { "IPM.Note", "IPM.Note" }, mail.Select(h => h.szTYPE));
                // Entries are 1-based: row 1 is the view's first document.
                Assert.Equal(new[] { 1, 2 }, mail.Select(h => h.no));
                Assert.Equal("Quarterly report", mail[0].szSubject);
                // "R" in szATTSTAT marks the mail with an attachment.
                Assert.Equal("R", mail[1].szATTSTAT);
                // The attachment is written out to a file, and its path is kept in
                // List_Attachment.
                Assert.Equal("hello world\n", File.ReadAllText(mail[1].List_Attachment.Single().filepath));
                Assert.Equal("IPM.Appointment", List(form, "($Calendar)", 1).Single().szTYPE);
                // Selecting a view retitles its node with an arrow, the view name and its row
                // count, here 1.
                Assert.Equal("->($Calendar):1", Get<TreeView>(form, "folderTree").SelectedNode.Text);
                Assert.Equal("IPM.Task", List(form, "($ToDo)", 1).Single().szTYPE);
                Assert.Equal("Carl Dahl", List(form, "($Contacts)", 1).Single().szFrom);
            });
        }

        [Fact]
        public void StopEndsALoadBeforeTheNextEntry()
        {
            TestUi.Run(form =>
            {
                // 150 entries is more than the 100 at which the loader shows the Stop button.
                TestUi.Open(form, TestUi.BigDatabase(150));
                // The loader shows the Stop button for a view of over 100 entries; it is clicked
                // as soon as it shows, before the first entry is read.
                Button stop = Get<Button>(form, "stopButton");
                bool clicked = false;
                stop.VisibleChanged += (s, e) =>
                {
                    // The clicked flag prevents a second click if the button is shown again during
                    // the same load.
                    if (stop.Visible && !clicked)
                    {
                        clicked = true;
                        stop.PerformClick();
                    }
                };
                TreeView tree = Get<TreeView>(form, "folderTree");
                tree.SelectedNode = tree.Nodes.Find("归档目录\\Big\\", true).Single();
                TestUi.WaitFor(() => clicked && tree.Enabled);
                // Stop was pressed before the first entry was read, so no header is kept.
                Assert.Empty(Get<List<clsMessageHeader>>(form, "filteredHeaders"));
            });
        }

        [Theory]
        [InlineData("($Calendar)")]
        [InlineData("($ToDo)")]
        public void AViewOfOver100EntriesLoadsWhole(string view)
        {
            TestUi.Run(form =>
            {
                TestUi.Open(form, TestUi.BigDatabase(150, view));
                Assert.Equal(150, List(form, view, 150).Count);
            });
        }

        [Fact]
        public void SelectingARowPreviewsItByKind()
        {
            TestUi.Run(form =>
            {
                TestUi.Open(form, TestUi.SamplePath);
                List(form, "($Inbox)", 2);
                Preview(form, 0);
                // The multipart body's HTML part is shown as HTML.
                Assert.Contains("<p>The report is <b>ready</b>.</p>", ViewHtml);
                Assert.Equal("Quarterly report", Get<Label>(form, "subjectLabel").Text);
                Assert.Equal("carl@example.com", Get<Label>(form, "ccLabel").Text);
                Preview(form, 1);
                // A plain body is encoded with its line breaks; the attachment is listed.
                Assert.Equal("Hello Anna,<br />the notes are attached.", ViewHtml.Replace("\r", ""));
                Assert.Equal("notes.txt", Get<ListView>(form, "attachmentList").Items.Cast<ListViewItem>().Single().Text);
                List(form, "($Calendar)", 1);
                Preview(form, 0);
                Assert.Contains("Room 4", ViewHtml);
                List(form, "($ToDo)", 1);
                Preview(form, 0);
                Assert.Contains("Send the invoice", ViewHtml);
                List(form, "($Contacts)", 1);
                Preview(form, 0);
                Assert.Contains("carl@example.com", ViewHtml);
                // A body with no MIME entity (rich text) is shown by its text.
                TestUi.Open(form, TestUi.BigDatabase(1));
                // Reopening on another database replaces the loaded one; the single entry made by
                // BigDatabase(1) is expected to have the body "x".
                List(form, "Big", 1);
                Preview(form, 0);
                Assert.Equal("x", ViewHtml);
            });
        }

        [Fact]
        public void ExitAsksFirstAndNoKeepsTheWindowOpen()
        {
            TestUi.Run(form =>
            {
                // TestUi.Answer is given to the next Yes/No message box: with No the exit prompt
                // cancels the close, so the window stays visible.
                TestUi.Answer = DialogResult.No;
                form.Close();
                Assert.Contains("Are you sure to exit from this product ?", TestUi.Messages);
                Assert.True(form.Visible);
                TestUi.Answer = DialogResult.Yes;
                // With Yes, the same Close goes through and hides the form.
                form.Close();
                Assert.False(form.Visible);
            });
        }
    }
}
