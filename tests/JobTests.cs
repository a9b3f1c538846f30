/*
 * Drives the real main form as a user would: each test gets a fresh sdm-test folder under Personal
 * holding a.txt ("secret") and sub/b.txt, plus a shown form, and Dispose removes both. Tests
 * select nodes and items, click menu entries by key, and answer the modal dialog a click opens
 * from an Application.Idle handler. Button texts such as "Hide", "Close" and "New folder" come
 * from culture.txt, and ln, chmod and a shell script need a Unix-like system.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SecretDataManager;
using Xunit;

public class JobTests : IDisposable {
    static string dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/sdm-test";
    static string sub = dir + "/sub";
    SecretDataManagerForm form;

    public JobTests() {
        Directory.CreateDirectory(sub);
        File.WriteAllText(dir + "/a.txt", "secret");
        File.WriteAllText(sub + "/b.txt", "");
        (form = new SecretDataManagerForm()).Show();
    }

    public void Dispose() {
        form.Dispose();
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Sorted and joined, for example "a.txt b.txt" for sub.
    /// </summary>
    string Listed() => string.Join(" ", form.fileManger.displayFileList.list.Items.Cast<ListViewItem>().Select(item => item.Text).OrderBy(name => name));

    void Select(string folder, params string[] files) {
        displayFileList display = form.fileManger.displayFileList;
        // The test folder's node is selected first so its children, including sub, exist to be
        // found by full path; selecting any file clears the tree selection, while selecting none
        // leaves the folder node selected.
        foreach (string path in new[] { dir, folder }) display.tree.SelectedNode = display.tree.Nodes.Find(path, true)[0];
        foreach (ListViewItem item in display.list.Items) item.Selected = files.Contains(item.Text);
    }

    static IEnumerable<Control> All(Control control) => control.Controls.Cast<Control>().SelectMany(child => All(child).Concat(new[] { child }));

    // The dialog that the click opens gets the answer (text, button or folder) and OK; returns its title.
    string Answer(Action click, string answer) {
        string title = null;
        EventHandler handler = null;
        // The handler removes itself so it runs once, when the modal dialog's loop first goes
        // idle; click() blocks until DialogResult closes the dialog.
        handler = (sender, e) => {
            Application.Idle -= handler;
            Form dialog = Application.OpenForms.Cast<Form>().Last(open => open.Visible);
            title = dialog.Text;
            foreach (TextBox box in All(dialog).OfType<TextBox>()) box.Text = answer;
            All(dialog).OfType<Button>().FirstOrDefault(button => button.Text == answer)?.PerformClick();
            FolderBrowserDialog folder = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) as FolderBrowserDialog;
            if (folder != null) folder.SelectedPath = dir + "/" + answer;
            dialog.DialogResult = DialogResult.OK;
        };
        // With no answer nothing closes a dialog, so the click must not open one.
        if (answer != null) Application.Idle += handler;
        click();
        return title;
    }

    /// <summary>
    /// Clicks the first drop-down item named key in any top menu.
    /// </summary>
    string Click(string key, string answer = null) => Answer(form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.Find(key, false)).First().PerformClick, answer);

    /// <summary>
    /// Each row gives the menu key, the dialog answer, and the expected names in the test folder
    /// and then in sub; "encrypt_to" into sub keeps a.txt and adds a.txt.sdm there.
    /// </summary>
    [Theory]
    [InlineData("rename", "c.txt", "c.txt", "b.txt")]
    [InlineData("delete", null, "", "b.txt")]
    [InlineData("encode", null, "a.txt.sdm", "b.txt")]
    [InlineData("encrypt_to", "sub", "a.txt", "a.txt.sdm b.txt")]
    [InlineData("copy_to_folder", "sub", "a.txt", "a.txt b.txt")]
    [InlineData("move_to_folder", "sub", "", "a.txt b.txt")]
    [InlineData("hide_name", "Hide", ".a.txt", "b.txt")]
    [InlineData("hide_in_file", "Hide", "a.txt.sdm", "b.txt")]
    public void JobOnTheSelectedFile(string key, string answer, string listed, string listedInSub) {
        Select(dir, "a.txt");
        Click(key, answer);
        Assert.Equal(listed, Listed());
        Select(sub);
        Assert.Equal(listedInSub, Listed());
    }

    [Fact]
    public void BrowseRefreshNewFolderPropertiesDeleteAndWipe() {
        Select(dir);
        Assert.Equal("sub", form.fileManger.displayFileList.tree.SelectedNode.Nodes[0].Text);
        File.WriteAllText(dir + "/c.txt", "");
        // A file written behind the form's back appears only after refresh.
        Click("refresh");
        Assert.Equal("a.txt c.txt", Listed());
        Click("new_folder", "made");
        // Properties on the still-selected folder shows a message box titled with its name.
        Assert.Equal("sdm-test", Click("properties", ""));
        Select(sub);
        Click("delete");
        // Deleting sub selects its parent, which is left with only the new "made" folder.
        Assert.Single(form.fileManger.displayFileList.tree.SelectedNode.Nodes);
        // A hard link shares a.txt's contents, so after the wipe it shows the random bytes instead
        // of "secret".
        Process.Start("ln", dir + "/a.txt " + dir + "/link").WaitForExit();
        Select(dir, "a.txt");
        Click("wipe");
        Assert.Equal("c.txt link", Listed());
        Assert.NotEqual("secret", File.ReadAllText(dir + "/link"));
    }

    [Fact]
    public void CopyPasteDecodeSelectAllInvertAndOpen() {
        Select(dir, "a.txt");
        Click("copy");
        Select(sub);
        Click("paste");
        Assert.Equal("a.txt b.txt", Listed());
        Select(dir, "a.txt");
        Click("encode");
        Assert.NotEqual("secret", File.ReadAllText(dir + "/a.txt.sdm"));
        Select(dir, "a.txt.sdm");
        Click("decode");
        Assert.Equal("secret", File.ReadAllText(dir + "/a.txt"));
        // When run, the script creates "o.sh.done" beside itself, proving open executed it.
        File.WriteAllText(dir + "/o.sh", "#!/bin/sh\ntouch $0.done\n");
        Process.Start("chmod", "+x " + dir + "/o.sh").WaitForExit();
        Select(dir, "o.sh");
        // Inverting a selection of only o.sh leaves just a.txt.
        Click("invert_selection");
        Assert.Equal(new[] { dir + "/a.txt" }, form.fileManger.DisplayListSelectedFiles.files);
        Click("select_all");
        Assert.Equal(2, form.fileManger.DisplayListSelectedFiles.files.Length);
        Select(dir, "o.sh");
        Click("open");
        System.Threading.Thread.Sleep(500);
        Assert.True(File.Exists(dir + "/o.sh.done"));
    }

    [Fact]
    public void SearchTakesTheActionsWhenTheDisplayHasNoSelection() {
        Select(dir, "a.txt");
        Click("search");
        searchFiles search = form.fileManger.searchFiles;
        // The first text box is the pattern box, since the base list was added before the search
        // controls.
        search.Controls.OfType<TextBox>().First().Text = "b*";
        search.Controls.OfType<Button>().First().PerformClick();
        search.list.Items[0].Selected = true;
        Click("delete");
        Assert.False(File.Exists(sub + "/b.txt"));
    }

    [Fact]
    public void FileSafeActsOnSubfoldersAndBothCloseButtonsEncode() {
        DlgFileSafe dialog = new DlgFileSafe(form);
        dialog.Show();
        ListBox subfolders = All(dialog).OfType<ListBox>().First();
        Func<string, string, string> click = (text, answer) => Answer(All(dialog).OfType<Button>().Last(found => found.Text == text).PerformClick, answer);
        // Works in the real safe folder under Personal and deletes its sdm-test subfolder at the
        // end.
        string safe = form.globalVars.fileSafeManager.path + "/sdm-test";
        click("New folder", "sdm-test");
        subfolders.SelectedItem = safe;
        click("Rename", "sdm-test2");
        Assert.Equal("sdm-test2", click("Properties", ""));
        click("Wipe", null);
        click("New folder", "sdm-test");
        subfolders.SelectedItem = safe;
        click("Delete", null);
        Assert.False(Directory.Exists(safe) || Directory.Exists(safe + "2"));
        click("New folder", "sdm-test");
        File.WriteAllText(safe + "/s", "");
        // Closing this dialog, and later one opened from the menu, must encode plain files left in
        // the safe.
        click("Close", null);
        Assert.Equal(new[] { safe + "/s.sdm" }, Directory.GetFiles(safe));
        File.WriteAllText(safe + "/s", "");
        Click("file_safe", "Close");
        Assert.False(File.Exists(safe + "/s"));
        Directory.Delete(safe, true);
    }
}
