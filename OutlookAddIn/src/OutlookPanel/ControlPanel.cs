/*
 * Runs the add-in's task pane: it lists the tags of the current Outlook selection, edits the tag
 * schema through a WinForms tree, and opens a search folder per tag from the WPF browser. Tags on
 * mails are changed only through TagHelper, which rewrites and saves the mail bodies. Each schema
 * edit reads the schema again with GetNodeSchema, changes that copy, saves it with
 * RebuildNodeSchema, and then refreshes both trees with InitTreeView and ResetGraph. Each tag has
 * an Outlook search folder named "Look4Tag : " plus its path, created when needed and deleted with
 * the tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using OutlookAddIn.Xaml;
using System.ComponentModel;
using System.Drawing;
using OutlookAddIn.Properties;

namespace OutlookPanel
{
    /// <summary>
    /// Side panel with three tabs: a tag manager (tags on the current selection plus the tag tree),
    /// a WPF tag browser hosted in an ElementHost, and an info page. Tag paths are passed around as
    /// slash-separated strings without the "TagRoot" prefix, e.g. "Work/Urgent".
    /// </summary>
    public class ControlPanel : UserControl
    {
        /// <summary>
        /// Assigned by ThisAddIn.Startup before the pane is shown. Every selection, search and
        /// search-folder call in the handlers goes through this explorer, so it must be set before
        /// any of them runs.
        /// </summary>
        public Outlook.Explorer _outlookExplorer;

        private TabPage tabPageTagBrowser;
        private System.Windows.Forms.Integration.ElementHost elementHostTagBrowser;
        private System.Windows.Forms.TabPage tabPageTagManager;
        private System.Windows.Forms.TabControl tabControlMaster;
        private System.Windows.Forms.Panel panelInfoTag;
        private System.Windows.Forms.Panel panelTreeviewTag;
        private System.Windows.Forms.TreeView treeViewTag;
        private System.Windows.Forms.ListBox listBoxTagSome;
        private System.Windows.Forms.Label labelTagSome;
        private System.Windows.Forms.ListBox listBoxTagAll;
        private System.Windows.Forms.Label labelTagAll;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTreeView;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private TagBrowserUserControl userControlXamlTagBrowser;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAdd;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxAdd;
        private System.Windows.Forms.TabPage tabPageInfo;
        private System.Windows.Forms.Panel panelLogo;
        private System.Windows.Forms.Panel panelInfo;
        private System.Windows.Forms.LinkLabel linkLabelContactTxt;
        private System.Windows.Forms.Label labelAuthorTxt;
        private System.Windows.Forms.Label labelContactName;
        private System.Windows.Forms.Label labelAuthorName;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.ContextMenuStrip contextListBoxTagAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAllTagDelete;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxNewTag;

        /// <summary>
        /// Owns the two context menus, which are created with it in InitializeComponent, and is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ControlPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties both tag lists and leaves their labels and visibility as they are. It runs on
        /// load and when the selection becomes empty.
        /// </summary>
        public void ClearControl()
        {
            listBoxTagAll.Items.Clear();
            listBoxTagSome.Items.Clear();
        }

        /// <summary>
        /// With several items selected, tags on every mail item go to the "all" list and tags on
        /// only some of them go to the "some" list. Items that are not mail items are skipped.
        /// Example: A has {x, y} and B has {y, z}, so "all" is {y} and "some" is {x, z}.
        /// </summary>
        public void ShowEmailTags( Outlook.Selection listMailItem )
        {
            // More than one selected item takes the "all"/"some" path. Exactly one item takes the
            // else branch, which reads item 1 only.
            if( listMailItem.Count > 1 )
            {
                // Set by hand around the loop because every GetListTag call reads a mail body
                // through Outlook.
                Cursor.Current = Cursors.WaitCursor;

                labelTagAll.Text = "Tags assigned to all";
                labelTagSome.Visible = true;
                listBoxTagSome.Visible = true;
                // 93 leaves room for the "some" list below. The single-item branch hides that list
                // and stretches this one to 215.
                listBoxTagAll.Height = 93;

                listBoxTagAll.Items.Clear();
                listBoxTagSome.Items.Clear();

                List<string> listItemsAll = new List<string>();

                List<string> listItemsSome = new List<string>();
                // Removals are collected first and applied after the foreach, because a list
                // cannot be changed while it is being enumerated.
                List<string> listItemsToRemove = new List<string>();

                // The intersection starts from the first mail item; other items are skipped.
                int firstMail = 1;
                // If no item before the last one is a mail, firstMail stops at Count. GetListTag
                // then gets the last item, or null if that is not a mail, and a null mail gives an
                // empty start set.
                while( firstMail < listMailItem.Count && !( listMailItem[ firstMail ] is Outlook.MailItem ) )
                    firstMail++;
                listItemsAll.AddRange( OutlookAddIn.TagHelper.GetListTag( listMailItem[ firstMail ] as Outlook.MailItem ) );

                // The first mail is compared with itself as well, which removes nothing. For A {x,
                // y} and B {y, z}: after A, some = {x, y} and all = {x, y}; after B, some = {x, y,
                // z} and x is taken out of all, leaving {y}.
                for( int i = 1; i <= listMailItem.Count; i++ )
                {
                    if( listMailItem[ i ] is Outlook.MailItem )
                    {
                        Outlook.MailItem mailItem = listMailItem[ i ] as Outlook.MailItem;
                        List<string> listItems = OutlookAddIn.TagHelper.GetListTag( mailItem );

                        foreach( string item in listItems )
                            if( !listItemsSome.Contains( item ) )
                                listItemsSome.Add( item );

                        foreach( string item in listItemsAll )
                            if( !listItems.Contains( item ) )
                                listItemsToRemove.Add( item );

                        // Clearing after each mail keeps one mail's removals from being applied
                        // again for the next mail.
                        listItemsToRemove.ForEach( x => listItemsAll.Remove( x ) );
                        listItemsToRemove.Clear();
                    }
                }

                // "some" starts as the union of all tags. Taking out the intersection leaves only
                // the tags that are partly assigned.
                foreach( string item in listItemsAll )
                    if( listItemsSome.Contains( item ) )
                        listItemsSome.Remove( item );

                // Both list boxes are Sorted, so the order in which items are added here does not
                // affect what is shown.
                listItemsAll.ForEach( x => listBoxTagAll.Items.Add( x ) );
                listItemsSome.ForEach( x => listBoxTagSome.Items.Add( x ) );

                Cursor.Current = Cursors.Default;
            }
            else
            {
                labelTagAll.Text = "Tags assigned";
                labelTagSome.Visible = false;
                listBoxTagSome.Visible = false;
                listBoxTagAll.Height = 215;

                // A single item that is not a mail leaves the old list contents in place, because
                // the list is cleared only inside this branch.
                if( listMailItem[ 1 ] is Outlook.MailItem )
                {
                    Outlook.MailItem mailItem = listMailItem[ 1 ] as Outlook.MailItem;
                    if( mailItem == null )
                        throw new ArgumentNullException( "mailItem" );
                    // A failure while reading the tags is logged and does not reach Outlook's
                    // SelectionChange handler.
                    try
                    {
                        List<string> listTags = OutlookAddIn.TagHelper.GetListTag( mailItem );

                        listBoxTagAll.Items.Clear();

                        listTags.ForEach( x => listBoxTagAll.Items.Add( x ) );
                    }
                    catch( Exception ex )
                    {
                        OutlookAddIn.LogHelper.LogError( ex.Message );
                    }
                }
            }
        }

        /// <summary>
        /// The single "TagRoot" node is always the top node, so every FullPath begins with
        /// "TagRoot\". The drag, delete and add handlers strip that prefix with Substring(8).
        /// </summary>
        public void InitTreeView( OutlookAddIn.TagNode root )
        {
            // Rebuilds the whole tree from the given root each time. Node texts hold only names,
            // and FullPath joins them with the TreeView's default backslash separator, which is
            // why the handlers replace "\" with "/".
            treeViewTag.Nodes.Clear();
            TreeNode node = new TreeNode( root.Name );
            treeViewTag.Nodes.Add( node );

            foreach( OutlookAddIn.TagNode tagNode in root.ChildrenTagNode )
            {
                TreeNode childNode = new TreeNode( tagNode.Name );
                node.Nodes.Add( childNode );
                FillNode( childNode, tagNode );
            }

            treeViewTag.ExpandAll();
        }

        /// <summary>
        /// The hosted WPF control reads the schema from disk itself, so this call does not need the
        /// root that InitTreeView was given.
        /// </summary>
        public void InitTagBrowser()
        {
            ( elementHostTagBrowser.Child as TagBrowserUserControl ).ResetGraph();
        }

        /// <summary>
        /// Copies the TagNode subtree into TreeNodes depth first. InitTreeView does the same for
        /// the first level under the root.
        /// </summary>
        private void FillNode( TreeNode treeNode, OutlookAddIn.TagNode tagNode )
        {
            foreach( OutlookAddIn.TagNode childTag in tagNode.ChildrenTagNode )
            {
                TreeNode childNode = new TreeNode( childTag.Name );
                treeNode.Nodes.Add( childNode );
                FillNode( childNode, childTag );
            }
        }

        /// <summary>
        /// Builds one menu item per tag, recursing so child tags appear as submenus. Each item's
        /// Tag holds the slash path that toolStripMenuItemTagAs_Click applies.
        /// </summary>
        private void UpdateToolStripMenu( ToolStripMenuItem toolStripItem, List<OutlookAddIn.TagNode> listTagNode )
        {
            List<ToolStripMenuItem> subToolStrip = new List<ToolStripMenuItem>();

            foreach( OutlookAddIn.TagNode node in listTagNode )
            {
                // Substring(8) drops the eight characters of "TagRoot/", so a FullName of
                // "TagRoot/Work/Urgent" gives a Tag of "Work/Urgent".
                ToolStripMenuItem subItem = new ToolStripMenuItem( node.Name );
                //Use Replace function due to fullname stars with \\TagRoot
                subItem.Tag = node.FullName.Replace( "\\", "/" ).Substring( 8 );
                // Every level gets the click handler, not only the leaves, so a parent tag can be
                // applied as well.
                subItem.Click += toolStripMenuItemTagAs_Click;

                subToolStrip.Add( subItem );

                UpdateToolStripMenu( subItem, node.ChildrenTagNode );
            }

            toolStripItem.DropDownItems.AddRange( subToolStrip.ToArray() );
        }

        /// <summary>
        /// Runs when the control first loads. The lists stay empty until the first SelectionChange
        /// fills them.
        /// </summary>
        private void DockedControl_Load( object sender, EventArgs e )
        {
            BackColor = Color.White;

            ClearControl();
        }

        /// <summary>
        /// Opens the saved search folder "Look4Tag : &lt;path&gt;" for the chosen tag. If looking
        /// it up by name throws, the search is created and saved under that name, so the next
        /// selection finds it.
        /// </summary>
        private void userControlXamlTagBrowser_SelectedTagChanged( object sender, SelectedTagChangedEventArgs e )
        {
            OutlookAddIn.LogHelper.LogInfo("Selected Tag Changed");
            string searchFolderName = string.Empty;
            string filter = string.Empty;

            // The root stands for mails with no tag at all. Its filter keeps IPM.NOTE items whose
            // text description does not contain "#TAG:".
            if ( e.Tag() == "TagRoot" )
            {
                searchFolderName = "Look4Tag : Root-Untaged";
                filter = @"http://schemas.microsoft.com/mapi/proptag/0x001A001E LIKE 'IPM.NOTE' AND NOT ""urn:schemas:httpmail:textdescription"" LIKE '%#TAG:%'";
            }
            else
            {
                // The browser reports paths as "TagRoot/..." and the search folder names use the
                // bare path.
                var tagString =  e.Tag().Replace( "TagRoot/", "" );
                // For a browser path "TagRoot/Work/Urgent", tagString is "Work/Urgent" and the
                // folder name is "Look4Tag : Work/Urgent".
                searchFolderName = "Look4Tag : " + tagString;
                // Single quotes are doubled so a tag containing ' stays inside the DASL string
                // literal.
                filter = @"http://schemas.microsoft.com/mapi/proptag/0x001A001E LIKE 'IPM.NOTE' AND urn:schemas:httpmail:textdescription LIKE '%#TAG:" + tagString.Replace( "'", "''" ) + "'";
            }

            // Any exception during the lookup, not only a missing folder, leads to the creation
            // path in the catch.
            try
            {
                // Get search folders list from default mailbox
                Outlook.Folders searchFolders = _outlookExplorer.Application.Session.GetDefaultFolder( Outlook.OlDefaultFolders.olFolderInbox ).Store.GetSearchFolders();
                OutlookAddIn.LogHelper.LogInfo("Target Store : " + _outlookExplorer.Application.Session.GetDefaultFolder( Outlook.OlDefaultFolders.olFolderInbox ).Store.DisplayName);

                //Get searchFolder with name equal to Tag
                Outlook.MAPIFolder searchFolder = searchFolders[ searchFolderName ];

                //Navigate to search folder
                _outlookExplorer.CurrentFolder = searchFolder;

                OutlookAddIn.LogHelper.LogInfo("Switch to search folder : " + searchFolderName);
            }
            catch
            {
                // The search runs from the parent of the Inbox and includes subfolders (third
                // argument true). It is saved under the same name the lookup above uses.
                try
                {
                    OutlookAddIn.LogHelper.LogInfo("Search folder not found");
                    Outlook.Search search = _outlookExplorer.Application.AdvancedSearch( "'" + ( _outlookExplorer.Application.Session.GetDefaultFolder( Outlook.OlDefaultFolders.olFolderInbox ).Parent as Outlook.MAPIFolder ).FolderPath + "'", filter, true, string.Empty );

                    // Save returns the new search folder, which is shown at once, just as a found
                    // folder would be.
                    Outlook.MAPIFolder searchFolder = search.Save( searchFolderName );
                    OutlookAddIn.LogHelper.LogInfo("New search folder created");
                    _outlookExplorer.CurrentFolder = searchFolder;
                }
                catch( Exception ex )
                {
                    // A failure here is only logged, and the explorer keeps showing its current
                    // folder.
                    OutlookAddIn.LogHelper.LogError( ex.Message );
                    OutlookAddIn.LogHelper.LogError( ex.StackTrace );
                }
            }
        }

        /// <summary>
        /// Example: a node "Urgent" under "Work" has the FullPath "TagRoot\Work\Urgent". That
        /// becomes "TagRoot/Work/Urgent" and then "Work/Urgent", so the drag carries
        /// "##Work/Urgent".
        /// </summary>
        private void treeViewTag_ItemDrag( object sender, ItemDragEventArgs e )
        {
            // The root is not a tag, and Substring(8) would throw on the bare "TagRoot" path.
            if( ( e.Item as TreeNode ).FullPath != "TagRoot" )
            {
                //Use Replace function due to fullpath stars with \\TagRoot
                string tag = ( e.Item as TreeNode ).FullPath.Replace( "\\", "/" ).Substring( 8 );

                // The "##" prefix marks the drag as coming from the tag tree.
                // listBoxTagAll_DragDrop ignores strings without it.
                DoDragDrop( "##" + tag, DragDropEffects.Link );
            }
        }

        /// <summary>
        /// Right-clicking does not select a TreeView node by itself. The context menu and its
        /// handlers read SelectedNode, so the clicked node is selected here first.
        /// </summary>
        private void treeViewTag_NodeMouseClick( object sender, TreeNodeMouseClickEventArgs e )
        {
            treeViewTag.SelectedNode = e.Node;
        }

        /// <summary>
        /// Only Link is offered, matching the effect that ItemDrag starts. Any string data is let
        /// through here and is filtered in DragDrop.
        /// </summary>
        private void listBoxTagAll_DragEnter( object sender, DragEventArgs e )
        {
            if( ( e.AllowedEffect & DragDropEffects.Link ) != 0 && e.Data.GetDataPresent( typeof( string ) ) )
                e.Effect = DragDropEffects.Link;
        }

        private void listBoxTagAll_DragDrop( object sender, DragEventArgs e )
        {
            // DragDrop fires only after DragEnter has set an effect, and that happens only when
            // string data is present.
            string tag = e.Data.GetData( typeof( string ) ) as string;

            // Rejects ordinary text dragged in from elsewhere.
            if( !tag.StartsWith( "##" ) )
                return;

            tag = tag.Substring( 2 );

            // The tag is applied to the mails of the current Outlook selection. The list boxes are
            // not refreshed here.
            OutlookAddIn.TagHelper.TagSelection( _outlookExplorer.Selection, tag );
        }

        /// <summary>
        /// This handler is also wired to listBoxTagSome. sender decides which list the selected tag
        /// comes from.
        /// </summary>
        private void listBoxTagAll_KeyDown( object sender, KeyEventArgs e )
        {
            if( e.KeyCode == Keys.Delete )
            {
                string tag = ( sender as ListBox ).SelectedItem as string;

                // With nothing selected in the list, the tag is null, and RemoveTagSelection then
                // returns without changes.
                OutlookAddIn.TagHelper.RemoveTagSelection( _outlookExplorer.Selection, tag );
            }
        }

        private void contextMenuStripTreeView_Opening( object sender, CancelEventArgs e )
        {
            // Cancelling when no node is selected keeps both Delete and the Add text box handler
            // from reading a null SelectedNode.
            if( treeViewTag.SelectedNode == null )
            {
                e.Cancel = true;
            }
            else if( treeViewTag.SelectedNode.Text == "TagRoot" )
            {
                // Hiding Delete on the root keeps toolStripMenuItemDelete_Click from ever seeing
                // the bare "TagRoot" path.
                toolStripMenuItemDelete.Visible = false;
            }
            else
            {
                toolStripMenuItemDelete.Visible = true;
            }
        }

        private void toolStripMenuItemDelete_Click( object sender, EventArgs e )
        {
            Cursor.Current = Cursors.WaitCursor;

            //Use Replace function due to fullpath stars with \\TagRoot
            string tag = treeViewTag.SelectedNode.FullPath.Replace( "\\", "/" ).Substring( 8 );

            // Reads a new copy of the schema. The node deleted below belongs to this copy, and
            // this copy is the one saved.
            OutlookAddIn.TagNode rootNode = OutlookAddIn.TagHelper.GetNodeSchema();
            OutlookAddIn.TagNode tagNode = rootNode;
            // Walks the schema segment by segment to the node for the selected path.
            string[] splitTag = tag.Split( '/' );
            for( int i = 0; i < splitTag.Length; i++ )
            {
                // Walks one segment at a time: "Work/Urgent" goes from the root to Work and then
                // to Urgent.
                tagNode = tagNode.GetChild( splitTag[ i ] );
            }
            // The list holds the tag and all of its descendant tags, so deleting a parent also
            // strips its children.
            List<string> listTagToRemove = tagNode.GetAllHierarchicalValue();

            try
            {
                Outlook.Folders searchFolders = _outlookExplorer.Application.Session.GetDefaultFolder( Outlook.OlDefaultFolders.olFolderInbox ).Store.GetSearchFolders();
                // The folder name is built from the node's FullName without its first eight
                // characters. If this lookup fails, the block ends before any mail is changed.
                Outlook.MAPIFolder searchFolder = searchFolders[ "Look4Tag : " + tagNode.FullName.Substring( 8 ) ];
                // The mails are untagged through the tag's search folder before that folder is
                // deleted, because its items are the mails that carry the tag.
                foreach( Outlook.MailItem mailItem in searchFolder.Items )
                {
                    // RemoveTag strips the lines of every tag in listTagToRemove at once and saves
                    // each mail.
                    OutlookAddIn.TagHelper.RemoveTag( mailItem, listTagToRemove );
                }

                // Folder names follow the "Look4Tag : <path>" convention. An exception stops the
                // remaining deletions, but the schema update below still runs.
                foreach( string tagName in listTagToRemove )
                {
                    Outlook.MAPIFolder secondSearchFolder = searchFolders[ "Look4Tag : " + tagName ];
                    secondSearchFolder.Delete();
                }
            }
            catch( Exception ex )
            {
                // Outlook failures are only logged, so the tag still leaves the schema even if
                // some mails or folders were not handled.
                OutlookAddIn.LogHelper.LogError( ex.Message );
            }

            // The schema is saved first, then the tree and the graph are rebuilt from it, so all
            // three views match.
            tagNode.ParentTagNode.DeleteChild( tagNode.Name );
            OutlookAddIn.TagHelper.RebuildNodeSchema( rootNode );
            InitTreeView( rootNode );

            ( elementHostTagBrowser.Child as TagBrowserUserControl ).ResetGraph();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Resets the Add box to its prompt text each time the pointer enters the Add item.
        /// </summary>
        private void toolStripMenuItemAdd_MouseEnter( object sender, EventArgs e )
        {
            toolStripTextBoxAdd.Text = "new tag";
        }

        private void toolStripTextBoxAdd_KeyDown( object sender, KeyEventArgs e )
        {
            if( e.KeyCode == Keys.Return )
            {
                // The typed text is used as one child name and is not split on '/'.
                // toolStripTextBoxNewTag_KeyDown does split it.
                string tagName = toolStripTextBoxAdd.Text;

                string tag = string.Empty;

                // When the root is selected, tag stays empty. Split then yields one empty segment,
                // which the loop skips, so the new tag is created at top level.
                if( treeViewTag.SelectedNode.FullPath.StartsWith( "TagRoot\\" ) )
                    tag = treeViewTag.SelectedNode.FullPath.Replace( "\\", "/" ).Substring( 8 );

                // Reads a new copy of the schema; this copy is changed and saved below.
                OutlookAddIn.TagNode rootNode = OutlookAddIn.TagHelper.GetNodeSchema();
                OutlookAddIn.TagNode tagNode = rootNode;
                string[] splitTag = tag.Split( '/' );
                for( int i = 0; i < splitTag.Length; i++ )
                {
                    if( splitTag[ i ] != string.Empty )
                        tagNode = tagNode.GetChild( splitTag[ i ] );
                }

                // An existing child with that name is left untouched, so no duplicate tags are
                // created.
                if( !tagNode.HasChild( tagName ) )
                {
                    // CreateChild returns the new node, and its FullName gives the search folder's
                    // name and filter below.
                    OutlookAddIn.TagNode newTagNode = tagNode.CreateChild( tagName );
                    OutlookAddIn.TagHelper.RebuildNodeSchema( rootNode );
                    InitTreeView( rootNode );

                    ( elementHostTagBrowser.Child as TagBrowserUserControl ).ResetGraph();

                    try
                    {
                        // Unlike the browser handler's filter, this one tests only the text
                        // description and has no IPM.NOTE clause.
                        Outlook.Search search = _outlookExplorer.Application.AdvancedSearch( "'" + ( _outlookExplorer.Application.Session.GetDefaultFolder( Outlook.OlDefaultFolders.olFolderInbox ).Parent as Outlook.MAPIFolder ).FolderPath + "'", @"urn:schemas:httpmail:textdescription LIKE '%#TAG:" + newTagNode.FullName.Substring( 8 ).Replace( "'", "''" ) + "'", true, string.Empty );

                        search.Save( "Look4Tag : " + newTagNode.FullName.Substring( 8 ) );
                    }
                    catch( Exception ex )
                    {
                        OutlookAddIn.LogHelper.LogError( ex.Message );
                    }
                }

                // The menu closes after Return whether or not a node was added.
                contextMenuStripTreeView.Close();
            }
        }

        private void contextListBoxTagAll_Opening( object sender, CancelEventArgs e )
        {
            // Delete is shown only when the "all" list has a selection, because its handler reads
            // that list's SelectedItem.
            if( listBoxTagAll.SelectedItems.Count == 0 )
                toolStripMenuItemAllTagDelete.Visible = false;
            else
                toolStripMenuItemAllTagDelete.Visible = true;

            toolStripTextBoxNewTag.Text = "New Tag";

            // The designer supplies only Delete and the text box. "Tag as ..." is inserted at
            // index 1 on the first opening, and the count of 3 keeps it from being inserted again.
            if( contextListBoxTagAll.Items.Count == 2 )
            {
                ToolStripMenuItem toolStrip = new ToolStripMenuItem( "Tag as ..." );
                contextListBoxTagAll.Items.Insert( 1, toolStrip );
            }

            ( contextListBoxTagAll.Items[ 1 ] as ToolStripMenuItem ).DropDownItems.Clear();
            // The "Tag as ..." submenu is rebuilt from a new schema read on every opening, so tags
            // added since the last opening appear.
            UpdateToolStripMenu( ( contextListBoxTagAll.Items[ 1 ] as ToolStripMenuItem ), OutlookAddIn.TagHelper.GetNodeSchema().ChildrenTagNode );
        }

        private void toolStripTextBoxNewTag_KeyDown( object sender, KeyEventArgs e )
        {
            if( e.KeyCode == Keys.Return )
            {
                string newTag = toolStripTextBoxNewTag.Text;

                if( string.IsNullOrEmpty( newTag ) )
                    return;

                // The typed text may be a nested path such as "Work/Urgent". It is applied to the
                // selection before the schema is updated.
                OutlookAddIn.TagHelper.TagSelection( _outlookExplorer.Selection, newTag );

                Cursor.Current = Cursors.WaitCursor;

                toolStripTextBoxNewTag.Text = string.Empty;

                OutlookAddIn.TagNode rootNode = OutlookAddIn.TagHelper.GetNodeSchema();
                string[] splitTag = newTag.Split( '/' );
                OutlookAddIn.TagNode tagNode = rootNode;
                // Any missing level of the path is created, so "Work/Urgent" also creates "Work"
                // if needed.
                for( int i = 0; i < splitTag.Length; i++ )
                {
                    // For "Work/Urgent" when only "Work" exists: Work is found, and Urgent is
                    // created under it.
                    if( tagNode.HasChild( splitTag[ i ] ) )
                        tagNode = tagNode.GetChild( splitTag[ i ] );
                    else
                        tagNode = tagNode.CreateChild( splitTag[ i ] );
                }

                // The schema is saved and both trees are refreshed before the search folder step,
                // so a folder failure leaves the schema change in place.
                OutlookAddIn.TagHelper.RebuildNodeSchema( rootNode );
                InitTreeView( rootNode );

                ( elementHostTagBrowser.Child as TagBrowserUserControl ).ResetGraph();

                try
                {
                    // The lookup only tests whether the folder exists. A throw falls through to
                    // creating it.
                    Outlook.Folders searchFolders = _outlookExplorer.Application.Session.GetDefaultFolder( Outlook.OlDefaultFolders.olFolderInbox ).Store.GetSearchFolders();
                    Outlook.MAPIFolder searchFolder = searchFolders[ "Look4Tag : " + newTag ];
                }
                catch
                {
                    try
                    {
                        // A search folder is made only for the full typed path. Parent levels
                        // created above get no folder here.
                        Outlook.Search search = _outlookExplorer.Application.AdvancedSearch( "'" + ( _outlookExplorer.Application.Session.GetDefaultFolder( Outlook.OlDefaultFolders.olFolderInbox ).Parent as Outlook.MAPIFolder ).FolderPath + "'", @"urn:schemas:httpmail:textdescription LIKE '%#TAG:" + newTag.Replace( "'", "''" ) + "'", true, string.Empty );

                        search.Save( "Look4Tag : " + newTag );
                    }
                    catch( Exception ex )
                    {
                        OutlookAddIn.LogHelper.LogError( ex.Message );
                    }
                }

                Cursor.Current = Cursors.Default;
                // Closes the menu together with the text box the tag was typed into.
                contextListBoxTagAll.Close();
            }
        }

        private void toolStripMenuItemAllTagDelete_Click( object sender, EventArgs e )
        {
            // Only the "all" list's selection is used here. listBoxTagSome has no context menu and
            // is reached through the Delete key instead.
            string tag = listBoxTagAll.SelectedItem as string;

            OutlookAddIn.TagHelper.RemoveTagSelection( _outlookExplorer.Selection, tag );
        }

        private void toolStripMenuItemTagAs_Click( object sender, EventArgs e )
        {
            // UpdateToolStripMenu set this Tag to the bare slash path, without "TagRoot/".
            string tag = ( sender as ToolStripMenuItem ).Tag.ToString();

            OutlookAddIn.TagHelper.TagSelection( _outlookExplorer.Selection, tag );
        }

        private void tabControlMaster_KeyDown( object sender, KeyEventArgs e )
        {
            // Ctrl+Shift+Alt+L opens a new debug console and assigns it to LogHelper.Look4Bug.
            // Each press replaces the previously assigned console.
            if( e.Control && e.Shift && e.Alt && e.KeyCode == Keys.L )
            {
                OutlookAddIn.DebugConsoleForm debugConsoleForm = new OutlookAddIn.DebugConsoleForm();
                OutlookAddIn.LogHelper.Look4Bug = debugConsoleForm;
                debugConsoleForm.Show();
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns both context menus, and then the base
        /// control.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Generated Code

        /// <summary>
        /// Designer layout: the Tag Manager tab places the two tag lists above the tag tree, the
        /// Tag Browser tab hosts the WPF control in an ElementHost, and the Info tab holds the
        /// labels and the picture box. listBoxTagSome shares listBoxTagAll's KeyDown handler, and
        /// only listBoxTagAll accepts drops.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabPageTagBrowser = new System.Windows.Forms.TabPage();
            this.elementHostTagBrowser = new System.Windows.Forms.Integration.ElementHost();
            this.tabPageTagManager = new System.Windows.Forms.TabPage();
            this.panelTreeviewTag = new System.Windows.Forms.Panel();
            this.treeViewTag = new System.Windows.Forms.TreeView();
            this.contextMenuStripTreeView = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxAdd = new System.Windows.Forms.ToolStripTextBox();
            this.panelInfoTag = new System.Windows.Forms.Panel();
            this.listBoxTagSome = new System.Windows.Forms.ListBox();
            this.labelTagSome = new System.Windows.Forms.Label();
            this.listBoxTagAll = new System.Windows.Forms.ListBox();
            this.contextListBoxTagAll = new System.Windows.Forms.ContextMenuStrip( this.components );
            this.toolStripMenuItemAllTagDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxNewTag = new System.Windows.Forms.ToolStripTextBox();
            this.labelTagAll = new System.Windows.Forms.Label();
            this.tabControlMaster = new System.Windows.Forms.TabControl();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.panelLogo = new System.Windows.Forms.Panel();
            this.userControlXamlTagBrowser = new TagBrowserUserControl();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.panelInfo = new System.Windows.Forms.Panel();
            this.linkLabelContactTxt = new System.Windows.Forms.LinkLabel();
            this.labelAuthorTxt = new System.Windows.Forms.Label();
            this.labelContactName = new System.Windows.Forms.Label();
            this.labelAuthorName = new System.Windows.Forms.Label();
            this.tabPageTagBrowser.SuspendLayout();
            this.tabPageTagManager.SuspendLayout();
            this.panelTreeviewTag.SuspendLayout();
            this.contextMenuStripTreeView.SuspendLayout();
            this.panelInfoTag.SuspendLayout();
            this.contextListBoxTagAll.SuspendLayout();
            this.tabControlMaster.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.panelLogo.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBoxLogo ) ).BeginInit();
            this.panelInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageTagBrowser
            // 
            this.tabPageTagBrowser.Controls.Add( this.elementHostTagBrowser );
            this.tabPageTagBrowser.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageTagBrowser.Name = "tabPageTagBrowser";
            this.tabPageTagBrowser.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageTagBrowser.Size = new System.Drawing.Size( 239, 700 );
            this.tabPageTagBrowser.TabIndex = 2;
            this.tabPageTagBrowser.Text = "Tag Browser";
            this.tabPageTagBrowser.UseVisualStyleBackColor = true;
            // 
            // elementHostTagBrowser
            // 
            this.elementHostTagBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHostTagBrowser.Location = new System.Drawing.Point( 3, 3 );
            this.elementHostTagBrowser.Name = "elementHostTagBrowser";
            this.elementHostTagBrowser.Size = new System.Drawing.Size( 233, 694 );
            this.elementHostTagBrowser.TabIndex = 8;
            this.elementHostTagBrowser.Text = "elementHostTagBrowser";
            this.elementHostTagBrowser.Child = this.userControlXamlTagBrowser;
            this.userControlXamlTagBrowser.SelectedTagChanged += new TagBrowserUserControl.SelectedTagChangedEventHandler( this.userControlXamlTagBrowser_SelectedTagChanged );
            // 
            // tabPageTagManager
            // 
            this.tabPageTagManager.Controls.Add( this.panelTreeviewTag );
            this.tabPageTagManager.Controls.Add( this.panelInfoTag );
            this.tabPageTagManager.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageTagManager.Name = "tabPageTagManager";
            this.tabPageTagManager.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageTagManager.Size = new System.Drawing.Size( 239, 700 );
            this.tabPageTagManager.TabIndex = 1;
            this.tabPageTagManager.Text = "Tag Manager";
            this.tabPageTagManager.UseVisualStyleBackColor = true;
            // 
            // panelTreeviewTag
            // 
            this.panelTreeviewTag.Controls.Add( this.treeViewTag );
            this.panelTreeviewTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTreeviewTag.Location = new System.Drawing.Point( 3, 255 );
            this.panelTreeviewTag.Name = "panelTreeviewTag";
            this.panelTreeviewTag.Size = new System.Drawing.Size( 233, 442 );
            this.panelTreeviewTag.TabIndex = 17;
            // 
            // treeViewTag
            // 
            this.treeViewTag.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewTag.ContextMenuStrip = this.contextMenuStripTreeView;
            this.treeViewTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewTag.Location = new System.Drawing.Point( 0, 0 );
            this.treeViewTag.Name = "treeViewTag";
            this.treeViewTag.Size = new System.Drawing.Size( 233, 442 );
            this.treeViewTag.TabIndex = 13;
            this.treeViewTag.ItemDrag += new System.Windows.Forms.ItemDragEventHandler( this.treeViewTag_ItemDrag );
            this.treeViewTag.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler( this.treeViewTag_NodeMouseClick );
            // 
            // contextMenuStripTreeView
            // 
            this.contextMenuStripTreeView.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDelete,
            this.toolStripMenuItemAdd} );
            this.contextMenuStripTreeView.Name = "contextMenuStripTreeView";
            this.contextMenuStripTreeView.Size = new System.Drawing.Size( 108, 48 );
            this.contextMenuStripTreeView.Opening += new System.ComponentModel.CancelEventHandler( this.contextMenuStripTreeView_Opening );
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size( 107, 22 );
            this.toolStripMenuItemDelete.Text = "Delete";
            this.toolStripMenuItemDelete.Click += new System.EventHandler( this.toolStripMenuItemDelete_Click );
            // 
            // toolStripMenuItemAdd
            // 
            this.toolStripMenuItemAdd.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxAdd} );
            this.toolStripMenuItemAdd.Name = "toolStripMenuItemAdd";
            this.toolStripMenuItemAdd.Size = new System.Drawing.Size( 107, 22 );
            this.toolStripMenuItemAdd.Text = "Add";
            this.toolStripMenuItemAdd.MouseEnter += new System.EventHandler( this.toolStripMenuItemAdd_MouseEnter );
            // 
            // toolStripTextBoxAdd
            // 
            this.toolStripTextBoxAdd.Name = "toolStripTextBoxAdd";
            this.toolStripTextBoxAdd.Size = new System.Drawing.Size( 100, 23 );
            this.toolStripTextBoxAdd.KeyDown += new System.Windows.Forms.KeyEventHandler( this.toolStripTextBoxAdd_KeyDown );
            // 
            // panelInfoTag
            // 
            this.panelInfoTag.Controls.Add( this.listBoxTagSome );
            this.panelInfoTag.Controls.Add( this.labelTagSome );
            this.panelInfoTag.Controls.Add( this.listBoxTagAll );
            this.panelInfoTag.Controls.Add( this.labelTagAll );
            this.panelInfoTag.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfoTag.Location = new System.Drawing.Point( 3, 3 );
            this.panelInfoTag.Name = "panelInfoTag";
            this.panelInfoTag.Size = new System.Drawing.Size( 233, 252 );
            this.panelInfoTag.TabIndex = 16;
            // 
            // listBoxTagSome
            // 
            this.listBoxTagSome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxTagSome.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 21 ) ) ) ), ( (int)( ( (byte)( 66 ) ) ) ), ( (int)( ( (byte)( 139 ) ) ) ) );
            this.listBoxTagSome.FormattingEnabled = true;
            this.listBoxTagSome.Location = new System.Drawing.Point( 3, 135 );
            this.listBoxTagSome.Name = "listBoxTagSome";
            this.listBoxTagSome.Size = new System.Drawing.Size( 207, 106 );
            this.listBoxTagSome.Sorted = true;
            this.listBoxTagSome.TabIndex = 18;
            this.listBoxTagSome.KeyDown += new System.Windows.Forms.KeyEventHandler( this.listBoxTagAll_KeyDown );
            // 
            // labelTagSome
            // 
            this.labelTagSome.AutoSize = true;
            this.labelTagSome.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.labelTagSome.Location = new System.Drawing.Point( 0, 119 );
            this.labelTagSome.Name = "labelTagSome";
            this.labelTagSome.Size = new System.Drawing.Size( 106, 13 );
            this.labelTagSome.TabIndex = 17;
            this.labelTagSome.Text = "Tags assigned to some";
            // 
            // listBoxTagAll
            // 
            this.listBoxTagAll.AllowDrop = true;
            this.listBoxTagAll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxTagAll.ContextMenuStrip = this.contextListBoxTagAll;
            this.listBoxTagAll.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 21 ) ) ) ), ( (int)( ( (byte)( 66 ) ) ) ), ( (int)( ( (byte)( 139 ) ) ) ) );
            this.listBoxTagAll.FormattingEnabled = true;
            this.listBoxTagAll.Location = new System.Drawing.Point( 3, 21 );
            this.listBoxTagAll.Name = "listBoxTagAll";
            this.listBoxTagAll.Size = new System.Drawing.Size( 207, 93 );
            this.listBoxTagAll.Sorted = true;
            this.listBoxTagAll.TabIndex = 16;
            this.listBoxTagAll.DragDrop += new System.Windows.Forms.DragEventHandler( this.listBoxTagAll_DragDrop );
            this.listBoxTagAll.DragEnter += new System.Windows.Forms.DragEventHandler( this.listBoxTagAll_DragEnter );
            this.listBoxTagAll.KeyDown += new System.Windows.Forms.KeyEventHandler( this.listBoxTagAll_KeyDown );
            // 
            // contextListBoxTagAll
            // 
            this.contextListBoxTagAll.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAllTagDelete,
            this.toolStripTextBoxNewTag} );
            this.contextListBoxTagAll.Name = "contextListBoxTagAll";
            this.contextListBoxTagAll.Size = new System.Drawing.Size( 161, 51 );
            this.contextListBoxTagAll.Opening += new System.ComponentModel.CancelEventHandler( this.contextListBoxTagAll_Opening );
            // 
            // toolStripMenuItemAllTagDelete
            // 
            this.toolStripMenuItemAllTagDelete.Name = "toolStripMenuItemAllTagDelete";
            this.toolStripMenuItemAllTagDelete.Size = new System.Drawing.Size( 160, 22 );
            this.toolStripMenuItemAllTagDelete.Text = "Delete";
            this.toolStripMenuItemAllTagDelete.Click += new System.EventHandler( this.toolStripMenuItemAllTagDelete_Click );
            // 
            // toolStripTextBoxNewTag
            // 
            this.toolStripTextBoxNewTag.Name = "toolStripTextBoxNewTag";
            this.toolStripTextBoxNewTag.Size = new System.Drawing.Size( 100, 23 );
            this.toolStripTextBoxNewTag.KeyDown += new System.Windows.Forms.KeyEventHandler( this.toolStripTextBoxNewTag_KeyDown );
            // 
            // labelTagAll
            // 
            this.labelTagAll.AutoSize = true;
            this.labelTagAll.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.labelTagAll.Location = new System.Drawing.Point( 0, 5 );
            this.labelTagAll.Name = "labelTagAll";
            this.labelTagAll.Size = new System.Drawing.Size( 90, 13 );
            this.labelTagAll.TabIndex = 15;
            this.labelTagAll.Text = "Tag assigned to all";
            // 
            // tabControlMaster
            // 
            this.tabControlMaster.Controls.Add( this.tabPageTagManager );
            this.tabControlMaster.Controls.Add( this.tabPageTagBrowser );
            this.tabControlMaster.Controls.Add( this.tabPageInfo );
            this.tabControlMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMaster.Location = new System.Drawing.Point( 0, 0 );
            this.tabControlMaster.Name = "tabControlMaster";
            this.tabControlMaster.SelectedIndex = 0;
            this.tabControlMaster.Size = new System.Drawing.Size( 247, 726 );
            this.tabControlMaster.TabIndex = 12;
            this.tabControlMaster.KeyDown += new System.Windows.Forms.KeyEventHandler( this.tabControlMaster_KeyDown );
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.Controls.Add( this.panelLogo );
            this.tabPageInfo.Controls.Add( this.panelInfo );
            this.tabPageInfo.Location = new System.Drawing.Point( 4, 22 );
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Padding = new System.Windows.Forms.Padding( 3 );
            this.tabPageInfo.Size = new System.Drawing.Size( 239, 700 );
            this.tabPageInfo.TabIndex = 3;
            this.tabPageInfo.Text = "Info";
            this.tabPageInfo.UseVisualStyleBackColor = true;
            // 
            // panelLogo
            // 
            this.panelLogo.Controls.Add( this.pictureBoxLogo );
            this.panelLogo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLogo.Location = new System.Drawing.Point( 3, 597 );
            this.panelLogo.Name = "panelLogo";
            this.panelLogo.Size = new System.Drawing.Size( 233, 100 );
            this.panelLogo.TabIndex = 1;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxLogo.Image = global::OutlookAddIn.Properties.Resources.RenlavioLogo;
            this.pictureBoxLogo.Location = new System.Drawing.Point( 100, 0 );
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size( 133, 100 );
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.TabStop = false;
            // 
            // panelInfo
            // 
            this.panelInfo.Controls.Add( this.linkLabelContactTxt );
            this.panelInfo.Controls.Add( this.labelAuthorTxt );
            this.panelInfo.Controls.Add( this.labelContactName );
            this.panelInfo.Controls.Add( this.labelAuthorName );
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfo.Location = new System.Drawing.Point( 3, 3 );
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size( 233, 100 );
            this.panelInfo.TabIndex = 0;
            // 
            // linkLabelContactTxt
            // 
            this.linkLabelContactTxt.AutoSize = true;
            this.linkLabelContactTxt.Location = new System.Drawing.Point( 89, 26 );
            this.linkLabelContactTxt.Name = "linkLabelContactTxt";
            this.linkLabelContactTxt.Size = new System.Drawing.Size( 79, 13 );
            this.linkLabelContactTxt.TabIndex = 4;
            this.linkLabelContactTxt.TabStop = true;
            this.linkLabelContactTxt.Text = "contact@vendor.example";
            // 
            // labelAuthorTxt
            // 
            this.labelAuthorTxt.AutoSize = true;
            this.labelAuthorTxt.Location = new System.Drawing.Point( 89, 4 );
            this.labelAuthorTxt.Name = "labelAuthorTxt";
            this.labelAuthorTxt.Size = new System.Drawing.Size( 106, 13 );
            this.labelAuthorTxt.TabIndex = 2;
            this.labelAuthorTxt.Text = "Jean Martin";
            // 
            // labelContactName
            // 
            this.labelContactName.AutoSize = true;
            this.labelContactName.Location = new System.Drawing.Point( 3, 26 );
            this.labelContactName.Name = "labelContactName";
            this.labelContactName.Size = new System.Drawing.Size( 50, 13 );
            this.labelContactName.TabIndex = 1;
            this.labelContactName.Text = "Contact :";
            // 
            // labelAuthorName
            // 
            this.labelAuthorName.AutoSize = true;
            this.labelAuthorName.Location = new System.Drawing.Point( 4, 4 );
            this.labelAuthorName.Name = "labelAuthorName";
            this.labelAuthorName.Size = new System.Drawing.Size( 44, 13 );
            this.labelAuthorName.TabIndex = 0;
            this.labelAuthorName.Text = "Author :";
            // 
            // ControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.tabControlMaster );
            this.Name = "ControlPanel";
            this.Size = new System.Drawing.Size( 247, 726 );
            this.Load += new System.EventHandler( this.DockedControl_Load );
            this.tabPageTagBrowser.ResumeLayout( false );
            this.tabPageTagManager.ResumeLayout( false );
            this.panelTreeviewTag.ResumeLayout( false );
            this.contextMenuStripTreeView.ResumeLayout( false );
            this.panelInfoTag.ResumeLayout( false );
            this.panelInfoTag.PerformLayout();
            this.contextListBoxTagAll.ResumeLayout( false );
            this.contextListBoxTagAll.PerformLayout();
            this.tabControlMaster.ResumeLayout( false );
            this.tabPageInfo.ResumeLayout( false );
            this.panelLogo.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.pictureBoxLogo ) ).EndInit();
            this.panelInfo.ResumeLayout( false );
            this.panelInfo.PerformLayout();
            this.ResumeLayout( false );

        }

        #endregion
    }
}
