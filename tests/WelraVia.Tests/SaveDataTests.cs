using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;

namespace WelraVia.Tests
{
    /// <summary>The export dialog (SaveData) as Form1's Export command opens it.</summary>
    public class SaveDataTests
    {

        /// <summary>
        /// Opens the sample database as a user does, then runs act in the export dialog that
        /// Form1's Export button shows; act's failure is rethrown after the dialog closes.
        /// </summary>
        private static void WithExportDialog(Action<SaveData> act)
        {
            TestUi.Run(form =>
            {
                TestUi.Open(form, TestUi.SamplePath);
                lock (TestUi.Messages) TestUi.Messages.Clear();
                Exception error = null;
                bool shown = false;
                TestUi.OnDialog = dialog =>
                {
                    shown = true;
                    try { act((SaveData)dialog); }
                    catch (Exception ex) { error = ex; }
                    finally { if (dialog.Visible) dialog.Close(); }
                };
                TestUi.Get<ToolStripButton>(form, "exportToolButton").PerformClick();
                Assert.True(shown);
                if (error != null)
                    throw error;
            });
        }

        [Fact]
        public void ExportRunsToItsEndAndTheNextClickCloses()
        {
            string destination = Path.Combine(Path.GetTempPath(), "savedata-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(destination);
            bool closed = false;
            WithExportDialog(dialog =>
            {
                Button start = TestUi.Get<Button>(dialog, "buttonConvert");
                string startCaption = start.Text;
                TestUi.Set(dialog, "destinationPath", destination);
                start.PerformClick();
                TestUi.WaitFor(() => start.Enabled && start.Text != startCaption);
                Assert.True(TestUi.Get<TreeView>(dialog, "folderTree").Enabled);
                Assert.True(TestUi.Get<GroupBox>(dialog, "destinationGroupBox").Enabled);
                Assert.False(TestUi.Get<Panel>(dialog, "panelProgress").Visible);
                // The edition warning, then the completion message.
                lock (TestUi.Messages) Assert.Equal(2, TestUi.Messages.Count);
                start.PerformClick();
                closed = !dialog.Visible;
            });
            Assert.True(closed);
            Directory.Delete(destination, true);
        }

        [Fact]
        public void DialogRules()
        {
            WithExportDialog(dialog =>
            {
                // The folder tree holds the database's four views, checked; a check follows to the subtree.
                TreeNode folder = TestUi.Get<TreeView>(dialog, "folderTree").Nodes[0].Nodes[0];
                Assert.Equal(4, folder.Nodes.Count);
                Assert.All(folder.Nodes.Cast<TreeNode>(), n => Assert.True(n.Checked));
                folder.Checked = false;
                Assert.All(folder.Nodes.Cast<TreeNode>(), n => Assert.False(n.Checked));
                folder.Checked = true;
                Assert.All(folder.Nodes.Cast<TreeNode>(), n => Assert.True(n.Checked));

                // The option list keeps exactly one checked row, the selected one, whether a row is
                // selected or ticked.
                FastObjectListView options = TestUi.Get<FastObjectListView>(dialog, "exportOptionListView");
                Assert.Equal(12, options.Items.Count);
                Assert.Equal(new[] { "Emails" }, options.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => i.Text));
                options.SelectedIndex = 3;
                Assert.Equal(new[] { "Tasks" }, options.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => i.Text));
                options.Items[2].Checked = true;
                Assert.Equal(new[] { "Calendar" }, options.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => i.Text));
                Assert.Equal("calendar", TestUi.Get<string>(dialog, "exportFormat"));

                // With no destination Start only asks for one.
                Button start = TestUi.Get<Button>(dialog, "buttonConvert");
                string startCaption = start.Text;
                start.PerformClick();
                lock (TestUi.Messages) Assert.Single(TestUi.Messages);
                Assert.Equal(startCaption, start.Text);
                Assert.True(start.Enabled);
                Assert.False(TestUi.Get<Panel>(dialog, "panelProgress").Visible);
            });
        }
    }
}
