/*
 * Side panel for an Outlook add-in that shows and edits text tags on selected mail and ties each
 * tag to a saved Outlook search folder. The host sets the explorer field and calls ShowEmailTags,
 * InitTreeView and InitTagBrowser. The tree view, the list boxes and their context menus then call
 * TagHelper to change tags on the explorer's current selection or to edit the tag schema. After
 * each schema edit the handlers rebuild the schema, redraw the tree and reset the hosted WPF
 * browser, keeping the views in step. Selecting a tag in the browser opens that tag's "Look4Tag :
 * " search folder, creating it first if it is missing.
 */
using System.Windows.Forms;
using OutlookAddIn;
using Microsoft.Office.Interop.Outlook;
using System.Collections.Generic;
using OutlookAddIn.Xaml;
using System.Drawing;
using System;
using System.Media;

namespace OutlookPanel
{
    public partial class ControlPanel : UserControl
    {
        /// <summary>
        /// Null until the host assigns it. Every handler that tags, untags or switches folders
        /// dereferences it, so it must be set before the user interacts with the panel.
        /// </summary>
        public Explorer _outlookExplorer = null;

        public ControlPanel()
        {
            InitializeComponent();
        }

        public void ClearControl()
        {
            // Empties both lists. Load calls this, so the panel starts blank until a selection is
            // shown.
            listBoxTagAll.Items.Clear();
            listBoxTagSome.Items.Clear();
        }

        /// <summary>
        /// Selection indexing is one-based, as in all Outlook collections. With more than one item,
        /// the upper list shows the tags common to every mail item and the lower list shows tags
        /// found on only some of them. Otherwise a single list shows the tags of item 1.
        /// </summary>
        public void ShowEmailTags(Microsoft.Office.Interop.Outlook.Selection listMailItem)
        {
            if (listMailItem.Count > 1)
            {
               
                Cursor.Current = Cursors.WaitCursor;

                labelTagAll.Text = "Tags assigned to all";
                labelTagSome.Visible = true;
                listBoxTagSome.Visible = true;
                // At 93 pixels the upper list leaves room for the "some" label and list below it.
                // The single-item path stretches it to 215 instead.
                listBoxTagAll.Height = 93;

                listBoxTagAll.Items.Clear();
                listBoxTagSome.Items.Clear();
                List<string> listItemsAll = new List<string>();

                // tagSome collects the union of all mail items' tags, without duplicates.
                List<string> tagSome = new List<string>();
                List<string> removeValue = new List<string>();

                // The intersection starts from the first mail item's tags and is narrowed by each
                // mail item in the loop; other items are skipped.
                int firstMail = 1;
                while (firstMail < listMailItem.Count && !(listMailItem[firstMail] is MailItem))
                {
                    firstMail++;
                }
                listItemsAll.AddRange(TagHelper.GetListTag(listMailItem[firstMail] as MailItem));

                // Example: A has {x, y} and B has {y, z}. The loop leaves listItemsAll = {y} and
                // tagSome = {x, y, z}, and the step after the loop trims tagSome to {x, z}.
                for (int i = 1; i <= listMailItem.Count; i++)
                {
                    if (listMailItem[i] is MailItem)
                    {
                        var mail = listMailItem[i] as MailItem;
                        var list = TagHelper.GetListTag(mail);

                        foreach (var item in list)
                        {
                            if (!tagSome.Contains(item))
                            {
                                tagSome.Add(item);
                            }
                        }

                        // Removals are gathered in removeValue and applied after the loop.
                        // Removing from listItemsAll while enumerating it would throw
                        // InvalidOperationException.
                        foreach (var item in listItemsAll)
                        {
                            if (!list.Contains(item))
                            {
                                removeValue.Add(item);
                            }
                        }

                        removeValue.ForEach(x => listItemsAll.Remove(x));

                        removeValue.Clear();
                    }
                }

                // Subtracting the intersection from the union leaves only the tags that some, but
                // not all, mail items carry.
                foreach (var item in listItemsAll)
                {
                    if (tagSome.Contains(item))
                    {
                        tagSome.Remove(item);
                    }
                }

                listItemsAll.ForEach(x => listBoxTagAll.Items.Add(x));
                tagSome.ForEach(x => listBoxTagSome.Items.Add(x));


                Cursor.Current = Cursors.Default;
                return;
            }

            //un mail item sélectionné
            labelTagAll.Text = "Tags assigned";
            // This path also runs for a single-item selection. The "some" list is hidden and the
            // upper list takes over its space.
            labelTagSome.Visible = false;
            listBoxTagSome.Visible = false;
            listBoxTagAll.Height = 215;

            if (listMailItem[1] is MailItem)
            {
                var mailItem = listMailItem[1] as MailItem;

                if (mailItem == null)
                {
                    throw new ArgumentNullException("mailItem");
                }
                try
                {
                    // A failure in GetListTag is logged and leaves the list as it was.
                    var list = TagHelper.GetListTag(mailItem);
                    listBoxTagAll.Items.Clear();
                    list.ForEach(x => listBoxTagAll.Items.Add(x));
                }
                catch (System.Exception ex)
                {
                    LogHelper.LogError(ex.Message);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole tree from the schema: one root node named after root, with each
        /// descendant added depth-first by FillNode. TreeNode.FullPath later joins these names with
        /// backslashes, and the handlers turn that into slash-separated tag paths.
        /// </summary>
        public void InitTreeView(TagNode root)
        {
            treeViewTag.Nodes.Clear();
            TreeNode treeRoot = new TreeNode(root.Name);
            treeViewTag.Nodes.Add(treeRoot);

            foreach (TagNode node in root.ChildrenTagNode)
            {
                TreeNode currentTreeNode = new TreeNode(node.Name);
                treeRoot.Nodes.Add(currentTreeNode);
                FillNode(currentTreeNode, node);
            }
            treeViewTag.ExpandAll();
        }

        public void InitTagBrowser()
        {
            (elementHostTagBrowser.Child as TagBrowserUserControl).ResetGraph();
        }

        /// <summary>
        /// Recurses once per schema level, mirroring tagNode's children under treeNode in the same
        /// order.
        /// </summary>
        private void FillNode(TreeNode treeNode, TagNode tagNode)
        {
            foreach (TagNode tag in tagNode.ChildrenTagNode)
            {
                TreeNode currentTreeNode = new TreeNode(tag.Name);
                treeNode.Nodes.Add(currentTreeNode);
                FillNode(currentTreeNode, tag);
            }
        }

        /// <summary>
        /// Builds a nested menu that matches the schema. Each item's Tag holds FullName with
        /// backslashes turned into slashes and the first eight characters dropped; for example,
        /// "TagRoot\Work\Urgent" would become "Work/Urgent". Clicking an item at any depth tags the
        /// selection with that path.
        /// </summary>
        private void UpdateToolStripMenu(ToolStripMenuItem toolStripItem, List<TagNode> listTagNode)
        {
            List<System.Windows.Forms.ToolStripMenuItem> listItem = new List<System.Windows.Forms.ToolStripMenuItem>();

            foreach (var tag in listTagNode)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(tag.Name);
                item.Tag = tag.FullName.Replace("\\", "/").Substring(8);
                item.Click += new EventHandler(toolStripMenuItemTagAs_Click);
                listItem.Add(item);
                UpdateToolStripMenu(item, tag.ChildrenTagNode);
            }

            // Items are collected first and then added in a single AddRange call.
            toolStripItem.DropDownItems.AddRange(listItem.ToArray());
        }

        private void DockedControl_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.White;
            ClearControl();
        }

        private void userControlXamlTagBrowser_SelectedTagChanged(object sender, SelectedTagChangedEventArgs e)
        {
            LogHelper.LogInfo("Selected Tag Changed");

            string searchFolderPath = string.Empty;
            string searchQueryPath = string.Empty;

            //cas particulier node root
            if (e.Tag() == "TagRoot")
            {
                searchFolderPath = "Look4Tag : Root-Untaged";
                // The root entry lists IPM.NOTE items whose text description does not match the
                // '%#TAG:%' pattern.
                searchQueryPath = "http://schemas.microsoft.com/mapi/proptag/0x001A001E LIKE 'IPM.NOTE' AND NOT \"urn:schemas:httpmail:textdescription\" LIKE '%#TAG:%'";
            }
            else
            {
                // Replace drops the "TagRoot/" prefix, so "TagRoot/Work/Urgent" gives the folder
                // name "Look4Tag : Work/Urgent".
                string realPath = e.Tag().Replace("TagRoot/", "");
                searchFolderPath = "Look4Tag : " + realPath;
                // Single quotes are doubled for the filter syntax, so "a'b" becomes "a''b". The
                // pattern has a wildcard only before "#TAG:".
                searchQueryPath = "http://schemas.microsoft.com/mapi/proptag/0x001A001E LIKE 'IPM.NOTE' AND urn:schemas:httpmail:textdescription LIKE '%#TAG:" + realPath.Replace("'", "''") + "'";
            }

            try
            {
                //recherche du search folder s'il existe et navigation
                Folders searchFolders = _outlookExplorer.Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Store.GetSearchFolders();
                LogHelper.LogInfo("Target Store : " + _outlookExplorer.Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Store.DisplayName);
                // The indexer throws when no search folder has this name, which sends control to
                // the catch block that creates the folder.
                MAPIFolder folderSearch = searchFolders[searchFolderPath];
                _outlookExplorer.CurrentFolder = folderSearch;
                LogHelper.LogInfo("Switch to search folder : " + searchFolderPath);
            }
            catch
            {
                try
                {
                    //search folder non trouvé, on le crée
                    LogHelper.LogInfo("Search folder not found");
                    // AdvancedSearch is scoped to the Inbox's parent folder with subfolders
                    // included. Save then stores the results under the same name the lookup uses,
                    // so the next selection of this tag finds the folder.
                    Search searchFolder = _outlookExplorer.Application.AdvancedSearch("'" + (_outlookExplorer.Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Parent as MAPIFolder).FolderPath + "'", searchQueryPath, true, string.Empty);
                    MAPIFolder searchResults = searchFolder.Save(searchFolderPath);
                    LogHelper.LogInfo("New search folder created");
                    _outlookExplorer.CurrentFolder = searchResults;
                }
                catch (System.Exception eX)
                {
                    LogHelper.LogError(eX.Message);
                    LogHelper.LogError(eX.StackTrace);
                }
            }
        }

        private void treeViewTag_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The root is skipped because its FullPath "TagRoot" has only seven characters and
            // Substring(8) would throw. Other nodes send "##" plus their slash path, such as
            // "##Work/Urgent".
            if ((e.Item as TreeNode).FullPath != "TagRoot")
            {
                string tagFullname = (e.Item as TreeNode).FullPath.Replace("\\", "/").Substring(8);
                DoDragDrop("##" + tagFullname, DragDropEffects.Link);
            }
        }

        private void treeViewTag_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Selecting the node on every click, right clicks included, makes the context menu act
            // on the node under the pointer.
            treeViewTag.SelectedNode = e.Node;
        }

        private void listBoxTagAll_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts only string data offered with Link, which matches what treeViewTag_ItemDrag
            // sends.
            if ((e.AllowedEffect & DragDropEffects.Link) != 0 &&
                e.Data.GetDataPresent(typeof(string)))
            {
                e.Effect = DragDropEffects.Link;
            }
        }

        private void listBoxTagAll_DragDrop(object sender, DragEventArgs e)
        {
            var tagData = (e.Data.GetData(typeof(string)) as string);

            // The "##" marker sets tree drags apart from other dropped text, which is ignored.
            if (!tagData.StartsWith("##"))
                return;

            tagData = tagData.Substring(2);
            TagHelper.TagSelection(_outlookExplorer.Selection, tagData);
        }

        private void listBoxTagAll_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer wires both list boxes to this handler, so sender decides which list's
            // selected tag is removed from the selection.
            if (e.KeyCode == Keys.Delete)
            {
                string tagName = (sender as ListBox).SelectedItem as string;
                TagHelper.RemoveTagSelection(_outlookExplorer.Selection, tagName);              
            }
        }
        private void contextMenuStripTreeView_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancels the menu when no node is selected, because both Add and Delete read
            // SelectedNode.
            if (treeViewTag.SelectedNode == null)
            {
                e.Cancel = true;
                return;
            }

            // The root keeps Add, so top-level tags can be created, but it has no Delete.
            if (treeViewTag.SelectedNode.Text == "TagRoot")
            {
                toolStripMenuItemDelete.Visible = false;
                return;
            }
            toolStripMenuItemDelete.Visible = true;
        }

        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The loop walks the schema one segment at a time from the root. For "Work/Urgent" it
            // reaches root's Work child, then that node's Urgent child.
            var tagPath = treeViewTag.SelectedNode.FullPath.Replace("\\", "/").Substring(8);

            var rootTagNode = TagHelper.GetNodeSchema();
            var deleteTagNode = rootTagNode;

            var splittedPath = tagPath.Split('/');
            foreach (var item in splittedPath)
            {
                deleteTagNode = deleteTagNode.GetChild(item);
            }

            var tagValueToDelete = deleteTagNode.GetAllHierarchicalValue();

            try
            {
                Folders searchFolders = _outlookExplorer.Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Store.GetSearchFolders();
                MAPIFolder targetSearchFolder = searchFolders["Look4Tag : " + deleteTagNode.FullName.Substring(8)];

                // Each item in the tag's own search folder is untagged with every value
                // GetAllHierarchicalValue returns. A search folder is then deleted for each of
                // those values.
                foreach (MailItem mail in targetSearchFolder.Items)
                {
                    TagHelper.RemoveTag(mail, tagValueToDelete);
                }

                //suppression des dossiers de recherche
                foreach (var item in tagValueToDelete)
                {
                    MAPIFolder folderSearch = searchFolders["Look4Tag : " + item];
                    folderSearch.Delete();
                }
            }
            catch (System.Exception ex) 
            {
                LogHelper.LogError(ex.Message);
            }

            // This step is outside the try, so the schema node is removed even if the Outlook
            // steps failed and were only logged. The schema is then rebuilt and both views
            // redrawn.
            deleteTagNode.ParentTagNode.DeleteChild(deleteTagNode.Name);
            TagHelper.RebuildNodeSchema(rootTagNode);
            InitTreeView(rootTagNode);
            (elementHostTagBrowser.Child as TagBrowserUserControl).ResetGraph();
            Cursor.Current = Cursors.Default;
        }

        private void toolStripMenuItemAdd_MouseEnter(object sender, EventArgs e)
        {
            // Resets the placeholder text each time the pointer enters Add.
            toolStripTextBoxAdd.Text = "new tag";
        }

        private void toolStripTextBoxAdd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                var textTag = toolStripTextBoxAdd.Text;
                var fullTagName = string.Empty;

                // When the root is selected, fullTagName stays empty. Split then yields one empty
                // segment, which the loop skips, so the new tag goes directly under the root.
                if (treeViewTag.SelectedNode.FullPath.StartsWith("TagRoot\\"))
                {
                    fullTagName = treeViewTag.SelectedNode.FullPath.Replace("\\", "/").Substring(8);
                }

                var rootTagNode = TagHelper.GetNodeSchema();
                var addTagNode = rootTagNode;

                var splittedPath = fullTagName.Split('/');
                foreach (var item in splittedPath)
                {
                    if (item != string.Empty)
                    {
                        addTagNode = addTagNode.GetChild(item);
                    }
                }

                // A name that already exists under the same parent is not added again, but the
                // menu still closes.
                if (!addTagNode.HasChild(textTag))
                {
                    TagNode newNode = addTagNode.CreateChild(textTag);
                    TagHelper.RebuildNodeSchema(rootTagNode);
                    InitTreeView(rootTagNode);
                    (elementHostTagBrowser.Child as TagBrowserUserControl).ResetGraph();

                    try
                    {
                        // The filter for the new folder matches only the text-description marker,
                        // with quotes doubled as in the browser handler.
                        Search searchFolder = _outlookExplorer.Application.AdvancedSearch("'" + (_outlookExplorer.Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Parent as MAPIFolder).FolderPath + "'", "urn:schemas:httpmail:textdescription LIKE '%#TAG:" + newNode.FullName.Substring(8).Replace("'", "''") + "'", true, "");
                        searchFolder.Save("Look4Tag : " + newNode.FullName.Substring(8));
                    }
                    catch (System.Exception ex)
                    {
                        LogHelper.LogError(ex.Message);
                    }
                }
                contextMenuStripTreeView.Close();
            }
        }

        private void contextListBoxTagAll_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (listBoxTagAll.SelectedItems.Count == 0)
            {
               
                toolStripMenuItemAllTagDelete.Visible = false;
            }
            else
            {
                toolStripMenuItemAllTagDelete.Visible = true;
            }

            toolStripTextBoxNewTag.Text = "New Tag";

            // Count is 2 only on the first opening, when the menu holds just Delete and the text
            // box. "Tag as ..." is inserted between them once and reused after that.
            if (contextListBoxTagAll.Items.Count == 2)
            {
                ToolStripMenuItem newItem = new ToolStripMenuItem("Tag as ...");
                contextListBoxTagAll.Items.Insert(1, newItem);
            }

            (contextListBoxTagAll.Items[1] as ToolStripMenuItem).DropDownItems.Clear();

            // The submenu is cleared and rebuilt from the schema on every opening, so tags added
            // or deleted since the last opening appear.
            UpdateToolStripMenu(contextListBoxTagAll.Items[1] as ToolStripMenuItem, TagHelper.GetNodeSchema().ChildrenTagNode);
        }

        private void toolStripTextBoxNewTag_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                var tagToAdd = toolStripTextBoxNewTag.Text;

                // Empty text is ignored and leaves the menu open.
                if (string.IsNullOrEmpty(tagToAdd))
                {
                    return;
                }

                // The selection is tagged before the schema is updated.
                TagHelper.TagSelection(_outlookExplorer.Selection, tagToAdd);

                Cursor.Current = Cursors.WaitCursor;
                toolStripTextBoxNewTag.Text = string.Empty;


                //add tag node in tag schema
                var rootTagNode = TagHelper.GetNodeSchema();

                // Each '/'-separated segment is either followed or created. For "Work/Urgent", an
                // existing Work node is reused and Urgent is created under it if absent.
                string[] tagValues = tagToAdd.Split('/');
                var currentNode = rootTagNode;
                for (int i = 0; i < tagValues.Length; i++)
                {
                    if (currentNode.HasChild(tagValues[i]))
                        currentNode = currentNode.GetChild(tagValues[i]);
                    else
                        currentNode = currentNode.CreateChild(tagValues[i]);
                }

                TagHelper.RebuildNodeSchema(rootTagNode);

                InitTreeView(rootTagNode);
                (elementHostTagBrowser.Child as TagBrowserUserControl).ResetGraph();

                try
                {
                    //save a new search
                    Folders searchFolders = _outlookExplorer.Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Store.GetSearchFolders();
                    // This lookup exists only to throw when the folder is missing. The catch block
                    // then creates it, named "Look4Tag : " plus the text as typed.
                    MAPIFolder targetSearchFolder = searchFolders["Look4Tag : " + tagToAdd];
                }
                catch
                {
                    try
                    {
                        Search searchFolder = _outlookExplorer.Application.AdvancedSearch("'" + (_outlookExplorer.Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).Parent as MAPIFolder).FolderPath + "'", "urn:schemas:httpmail:textdescription LIKE '%#TAG:" + tagToAdd.Replace("'", "''") + "'", true, "");
                        searchFolder.Save("Look4Tag : " + tagToAdd);
                    }
                    catch (System.Exception ex)
                    {
                        LogHelper.LogError(ex.Message);
                    }
                }

                Cursor.Current = Cursors.Default;

                contextListBoxTagAll.Close();
            }
        }

        private void toolStripMenuItemAllTagDelete_Click(object sender, EventArgs e)
        {
            // Removes the upper list's selected tag from every item in the current selection.
            string tagName = listBoxTagAll.SelectedItem as string;
            TagHelper.RemoveTagSelection(_outlookExplorer.Selection, tagName);
        }

        private void toolStripMenuItemTagAs_Click(object sender, EventArgs e)
        {
            // UpdateToolStripMenu set Tag to the node's slash path.
            string tagName = (sender as ToolStripMenuItem).Tag.ToString();
            TagHelper.TagSelection(_outlookExplorer.Selection, tagName);
        }

        private void tabControlMaster_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Shift+Alt+L opens a new debug console on each press and makes it the log
            // target, replacing any earlier one.
            if (e.Control && e.Shift && e.Alt && e.KeyCode == Keys.L)
            {
                var debugConsoleForm = new DebugConsoleForm();
                LogHelper.Look4Bug = debugConsoleForm;
                debugConsoleForm.Show();
            }
        }
    }
}
