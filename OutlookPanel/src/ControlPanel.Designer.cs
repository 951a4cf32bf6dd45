namespace OutlookPanel
{
    partial class ControlPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabPageTagBrowser = new System.Windows.Forms.TabPage();
            this.elementHostTagBrowser = new System.Windows.Forms.Integration.ElementHost();
            this.tabPageTagManager = new System.Windows.Forms.TabPage();
            this.panelTreeviewTag = new System.Windows.Forms.Panel();
            this.treeViewTag = new System.Windows.Forms.TreeView();
            this.contextMenuStripTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxAdd = new System.Windows.Forms.ToolStripTextBox();
            this.panelInfoTag = new System.Windows.Forms.Panel();
            this.listBoxTagSome = new System.Windows.Forms.ListBox();
            this.labelTagSome = new System.Windows.Forms.Label();
            this.listBoxTagAll = new System.Windows.Forms.ListBox();
            this.contextListBoxTagAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemAllTagDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBoxNewTag = new System.Windows.Forms.ToolStripTextBox();
            this.labelTagAll = new System.Windows.Forms.Label();
            this.tabControlMaster = new System.Windows.Forms.TabControl();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.panelLogo = new System.Windows.Forms.Panel();
            this.userControlXamlTagBrowser = new OutlookAddIn.Xaml.TagBrowserUserControl();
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.panelInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageTagBrowser
            // 
            this.tabPageTagBrowser.Controls.Add(this.elementHostTagBrowser);
            this.tabPageTagBrowser.Location = new System.Drawing.Point(4, 22);
            this.tabPageTagBrowser.Name = "tabPageTagBrowser";
            this.tabPageTagBrowser.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTagBrowser.Size = new System.Drawing.Size(239, 700);
            this.tabPageTagBrowser.TabIndex = 2;
            this.tabPageTagBrowser.Text = "Tag Browser";
            this.tabPageTagBrowser.UseVisualStyleBackColor = true;
            // 
            // elementHostTagBrowser
            // 
            this.elementHostTagBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHostTagBrowser.Location = new System.Drawing.Point(3, 3);
            this.elementHostTagBrowser.Name = "elementHostTagBrowser";
            this.elementHostTagBrowser.Size = new System.Drawing.Size(233, 694);
            this.elementHostTagBrowser.TabIndex = 8;
            this.elementHostTagBrowser.Text = "elementHostTagBrowser";
            this.elementHostTagBrowser.Child = this.userControlXamlTagBrowser;
            this.userControlXamlTagBrowser.SelectedTagChanged += new OutlookAddIn.Xaml.TagBrowserUserControl.SelectedTagChangedEventHandler(this.userControlXamlTagBrowser_SelectedTagChanged);
            // 
            // tabPageTagManager
            // 
            this.tabPageTagManager.Controls.Add(this.panelTreeviewTag);
            this.tabPageTagManager.Controls.Add(this.panelInfoTag);
            this.tabPageTagManager.Location = new System.Drawing.Point(4, 22);
            this.tabPageTagManager.Name = "tabPageTagManager";
            this.tabPageTagManager.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTagManager.Size = new System.Drawing.Size(239, 700);
            this.tabPageTagManager.TabIndex = 1;
            this.tabPageTagManager.Text = "Tag Manager";
            this.tabPageTagManager.UseVisualStyleBackColor = true;
            // 
            // panelTreeviewTag
            // 
            this.panelTreeviewTag.Controls.Add(this.treeViewTag);
            this.panelTreeviewTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTreeviewTag.Location = new System.Drawing.Point(3, 255);
            this.panelTreeviewTag.Name = "panelTreeviewTag";
            this.panelTreeviewTag.Size = new System.Drawing.Size(233, 442);
            this.panelTreeviewTag.TabIndex = 17;
            // 
            // treeViewTag
            // 
            this.treeViewTag.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewTag.ContextMenuStrip = this.contextMenuStripTreeView;
            this.treeViewTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewTag.Location = new System.Drawing.Point(0, 0);
            this.treeViewTag.Name = "treeViewTag";
            this.treeViewTag.Size = new System.Drawing.Size(233, 442);
            this.treeViewTag.TabIndex = 13;
            this.treeViewTag.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewTag_ItemDrag);
            this.treeViewTag.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewTag_NodeMouseClick);
            // 
            // contextMenuStripTreeView
            // 
            this.contextMenuStripTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDelete,
            this.toolStripMenuItemAdd});
            this.contextMenuStripTreeView.Name = "contextMenuStripTreeView";
            this.contextMenuStripTreeView.Size = new System.Drawing.Size(108, 48);
            this.contextMenuStripTreeView.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTreeView_Opening);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(107, 22);
            this.toolStripMenuItemDelete.Text = "Delete";
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // toolStripMenuItemAdd
            // 
            this.toolStripMenuItemAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBoxAdd});
            this.toolStripMenuItemAdd.Name = "toolStripMenuItemAdd";
            this.toolStripMenuItemAdd.Size = new System.Drawing.Size(107, 22);
            this.toolStripMenuItemAdd.Text = "Add";
            this.toolStripMenuItemAdd.MouseEnter += new System.EventHandler(this.toolStripMenuItemAdd_MouseEnter);
            // 
            // toolStripTextBoxAdd
            // 
            this.toolStripTextBoxAdd.Name = "toolStripTextBoxAdd";
            this.toolStripTextBoxAdd.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBoxAdd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBoxAdd_KeyDown);
            // 
            // panelInfoTag
            // 
            this.panelInfoTag.Controls.Add(this.listBoxTagSome);
            this.panelInfoTag.Controls.Add(this.labelTagSome);
            this.panelInfoTag.Controls.Add(this.listBoxTagAll);
            this.panelInfoTag.Controls.Add(this.labelTagAll);
            this.panelInfoTag.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfoTag.Location = new System.Drawing.Point(3, 3);
            this.panelInfoTag.Name = "panelInfoTag";
            this.panelInfoTag.Size = new System.Drawing.Size(233, 252);
            this.panelInfoTag.TabIndex = 16;
            // 
            // listBoxTagSome
            // 
            this.listBoxTagSome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxTagSome.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.listBoxTagSome.FormattingEnabled = true;
            this.listBoxTagSome.Location = new System.Drawing.Point(3, 135);
            this.listBoxTagSome.Name = "listBoxTagSome";
            this.listBoxTagSome.Size = new System.Drawing.Size(207, 106);
            this.listBoxTagSome.Sorted = true;
            this.listBoxTagSome.TabIndex = 18;
            this.listBoxTagSome.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxTagAll_KeyDown);
            // 
            // labelTagSome
            // 
            this.labelTagSome.AutoSize = true;
            this.labelTagSome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTagSome.Location = new System.Drawing.Point(0, 119);
            this.labelTagSome.Name = "labelTagSome";
            this.labelTagSome.Size = new System.Drawing.Size(106, 13);
            this.labelTagSome.TabIndex = 17;
            this.labelTagSome.Text = "Tags assigned to some";
            // 
            // listBoxTagAll
            // 
            this.listBoxTagAll.AllowDrop = true;
            this.listBoxTagAll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxTagAll.ContextMenuStrip = this.contextListBoxTagAll;
            this.listBoxTagAll.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.listBoxTagAll.FormattingEnabled = true;
            this.listBoxTagAll.Location = new System.Drawing.Point(3, 21);
            this.listBoxTagAll.Name = "listBoxTagAll";
            this.listBoxTagAll.Size = new System.Drawing.Size(207, 93);
            this.listBoxTagAll.Sorted = true;
            this.listBoxTagAll.TabIndex = 16;
            this.listBoxTagAll.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBoxTagAll_DragDrop);
            this.listBoxTagAll.DragEnter += new System.Windows.Forms.DragEventHandler(this.listBoxTagAll_DragEnter);
            this.listBoxTagAll.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxTagAll_KeyDown);
            // 
            // contextListBoxTagAll
            // 
            this.contextListBoxTagAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemAllTagDelete,
            this.toolStripTextBoxNewTag});
            this.contextListBoxTagAll.Name = "contextListBoxTagAll";
            this.contextListBoxTagAll.Size = new System.Drawing.Size(161, 51);
            this.contextListBoxTagAll.Opening += new System.ComponentModel.CancelEventHandler(this.contextListBoxTagAll_Opening);
            // 
            // toolStripMenuItemAllTagDelete
            // 
            this.toolStripMenuItemAllTagDelete.Name = "toolStripMenuItemAllTagDelete";
            this.toolStripMenuItemAllTagDelete.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItemAllTagDelete.Text = "Delete";
            this.toolStripMenuItemAllTagDelete.Click += new System.EventHandler(this.toolStripMenuItemAllTagDelete_Click);
            // 
            // toolStripTextBoxNewTag
            // 
            this.toolStripTextBoxNewTag.Name = "toolStripTextBoxNewTag";
            this.toolStripTextBoxNewTag.Size = new System.Drawing.Size(100, 23);
            this.toolStripTextBoxNewTag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBoxNewTag_KeyDown);
            // 
            // labelTagAll
            // 
            this.labelTagAll.AutoSize = true;
            this.labelTagAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTagAll.Location = new System.Drawing.Point(0, 5);
            this.labelTagAll.Name = "labelTagAll";
            this.labelTagAll.Size = new System.Drawing.Size(90, 13);
            this.labelTagAll.TabIndex = 15;
            this.labelTagAll.Text = "Tag assigned to all";
            // 
            // tabControlMaster
            // 
            this.tabControlMaster.Controls.Add(this.tabPageTagManager);
            this.tabControlMaster.Controls.Add(this.tabPageTagBrowser);
            this.tabControlMaster.Controls.Add(this.tabPageInfo);
            this.tabControlMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMaster.Location = new System.Drawing.Point(0, 0);
            this.tabControlMaster.Name = "tabControlMaster";
            this.tabControlMaster.SelectedIndex = 0;
            this.tabControlMaster.Size = new System.Drawing.Size(247, 726);
            this.tabControlMaster.TabIndex = 12;
            this.tabControlMaster.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tabControlMaster_KeyDown);
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.Controls.Add(this.panelLogo);
            this.tabPageInfo.Controls.Add(this.panelInfo);
            this.tabPageInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInfo.Size = new System.Drawing.Size(239, 700);
            this.tabPageInfo.TabIndex = 3;
            this.tabPageInfo.Text = "Info";
            this.tabPageInfo.UseVisualStyleBackColor = true;
            // 
            // panelLogo
            // 
            this.panelLogo.Controls.Add(this.pictureBoxLogo);
            this.panelLogo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLogo.Location = new System.Drawing.Point(3, 597);
            this.panelLogo.Name = "panelLogo";
            this.panelLogo.Size = new System.Drawing.Size(233, 100);
            this.panelLogo.TabIndex = 1;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxLogo.Image = OutlookAddIn.Properties.Resources.RenlavioLogo;
            this.pictureBoxLogo.Location = new System.Drawing.Point(100, 0);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(133, 100);
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.TabStop = false;
            // 
            // panelInfo
            // 
            this.panelInfo.Controls.Add(this.linkLabelContactTxt);
            this.panelInfo.Controls.Add(this.labelAuthorTxt);
            this.panelInfo.Controls.Add(this.labelContactName);
            this.panelInfo.Controls.Add(this.labelAuthorName);
            this.panelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInfo.Location = new System.Drawing.Point(3, 3);
            this.panelInfo.Name = "panelInfo";
            this.panelInfo.Size = new System.Drawing.Size(233, 100);
            this.panelInfo.TabIndex = 0;
            // 
            // linkLabelContactTxt
            // 
            this.linkLabelContactTxt.AutoSize = true;
            this.linkLabelContactTxt.Location = new System.Drawing.Point(89, 26);
            this.linkLabelContactTxt.Name = "linkLabelContactTxt";
            this.linkLabelContactTxt.Size = new System.Drawing.Size(79, 13);
            this.linkLabelContactTxt.TabIndex = 4;
            this.linkLabelContactTxt.TabStop = true;
            this.linkLabelContactTxt.Text = "contact@mail.example";
            // 
            // labelAuthorTxt
            // 
            this.labelAuthorTxt.AutoSize = true;
            this.labelAuthorTxt.Location = new System.Drawing.Point(89, 4);
            this.labelAuthorTxt.Name = "labelAuthorTxt";
            this.labelAuthorTxt.Size = new System.Drawing.Size(106, 13);
            this.labelAuthorTxt.TabIndex = 2;
            this.labelAuthorTxt.Text = "contact@mail.example";
            // 
            // labelContactName
            // 
            this.labelContactName.AutoSize = true;
            this.labelContactName.Location = new System.Drawing.Point(3, 26);
            this.labelContactName.Name = "labelContactName";
            this.labelContactName.Size = new System.Drawing.Size(50, 13);
            this.labelContactName.TabIndex = 1;
            this.labelContactName.Text = "Contact :";
            // 
            // labelAuthorName
            // 
            this.labelAuthorName.AutoSize = true;
            this.labelAuthorName.Location = new System.Drawing.Point(4, 4);
            this.labelAuthorName.Name = "labelAuthorName";
            this.labelAuthorName.Size = new System.Drawing.Size(44, 13);
            this.labelAuthorName.TabIndex = 0;
            this.labelAuthorName.Text = "Author :";
            // 
            // ControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMaster);
            this.Name = "ControlPanel";
            this.Size = new System.Drawing.Size(247, 726);
            this.Load += new System.EventHandler(this.DockedControl_Load);
            this.tabPageTagBrowser.ResumeLayout(false);
            this.tabPageTagManager.ResumeLayout(false);
            this.panelTreeviewTag.ResumeLayout(false);
            this.contextMenuStripTreeView.ResumeLayout(false);
            this.panelInfoTag.ResumeLayout(false);
            this.panelInfoTag.PerformLayout();
            this.contextListBoxTagAll.ResumeLayout(false);
            this.contextListBoxTagAll.PerformLayout();
            this.tabControlMaster.ResumeLayout(false);
            this.tabPageInfo.ResumeLayout(false);
            this.panelLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.panelInfo.ResumeLayout(false);
            this.panelInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabPage tabPageTagBrowser;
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
        private OutlookAddIn.Xaml.TagBrowserUserControl userControlXamlTagBrowser;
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
    }
}
