using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OziGoogle
{
    partial class frmMain
    {
        private IContainer components;
        private MenuStrip mnuMain;
        private ToolStripMenuItem mnuMainItemFile;
        private ToolStripMenuItem mnuMainItemOpen;
        private OpenFileDialog dlgOpenFile;
        private StatusStrip statusBar;
        private ToolStripStatusLabel statusLable1;
        private SplitContainer splitContainer1;
        private ContextMenuStrip contextMenuSave;
        private ToolStripMenuItem MnuItemSaveAs;
        private SaveFileDialog dlgSaveFile;
        private GroupBox grpProperty;
        private ToolStrip toolStripProperty;
        private ToolStripButton toolStripAllCheck;
        private ToolStripButton toolStripAllUncheck;
        private ListView listViewDetails;
        private ToolStripButton toolStripSave;
        private GroupBox grpGoogle;
        private TreeView treeViewGPS;
        private ToolStripStatusLabel status;
        private ToolStripMenuItem HelpToolStripMenuItem;
        private ToolStripMenuItem AboutToolStripMenuItem;
        private ToolStripMenuItem DocToolStripMenuItem;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmMain));
            this.mnuMain = new MenuStrip();
            this.mnuMainItemFile = new ToolStripMenuItem();
            this.mnuMainItemOpen = new ToolStripMenuItem();
            this.HelpToolStripMenuItem = new ToolStripMenuItem();
            this.AboutToolStripMenuItem = new ToolStripMenuItem();
            this.DocToolStripMenuItem = new ToolStripMenuItem();
            this.dlgOpenFile = new OpenFileDialog();
            this.statusBar = new StatusStrip();
            this.statusLable1 = new ToolStripStatusLabel();
            this.status = new ToolStripStatusLabel();
            this.splitContainer1 = new SplitContainer();
            this.grpGoogle = new GroupBox();
            this.treeViewGPS = new TreeView();
            this.contextMenuSave = new ContextMenuStrip(this.components);
            this.MnuItemSaveAs = new ToolStripMenuItem();
            this.grpProperty = new GroupBox();
            this.toolStripProperty = new ToolStrip();
            this.toolStripAllCheck = new ToolStripButton();
            this.toolStripAllUncheck = new ToolStripButton();
            this.toolStripSave = new ToolStripButton();
            this.listViewDetails = new ListView();
            this.dlgSaveFile = new SaveFileDialog();
            this.mnuMain.SuspendLayout();
            this.statusBar.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.grpGoogle.SuspendLayout();
            this.contextMenuSave.SuspendLayout();
            this.grpProperty.SuspendLayout();
            this.toolStripProperty.SuspendLayout();
            this.SuspendLayout();
            this.mnuMain.Items.AddRange(new ToolStripItem[]
            {
                this.mnuMainItemFile,
                this.HelpToolStripMenuItem
            });
            this.mnuMain.Location = new Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new Size(591, 24);
            this.mnuMain.TabIndex = 0;
            this.mnuMain.Text = "menuStrip1";
            this.mnuMainItemFile.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.mnuMainItemOpen
            });
            this.mnuMainItemFile.Name = "mnuMainItemFile";
            this.mnuMainItemFile.Size = new Size(45, 20);
            this.mnuMainItemFile.Text = "&Файл";
            this.mnuMainItemOpen.Name = "mnuMainItemOpen";
            this.mnuMainItemOpen.Size = new Size(120, 22);
            this.mnuMainItemOpen.Text = "&Открыть";
            this.mnuMainItemOpen.Click += new EventHandler(this.mnuMainItemOpen_Click);
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.AboutToolStripMenuItem,
                this.DocToolStripMenuItem
            });
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new Size(59, 20);
            this.HelpToolStripMenuItem.Text = "&Помощь";
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new Size(152, 22);
            this.AboutToolStripMenuItem.Text = "О програ&мме";
            this.AboutToolStripMenuItem.Click += new EventHandler(this.AboutToolStripMenuItem_Click);
            this.DocToolStripMenuItem.Name = "DocToolStripMenuItem";
            this.DocToolStripMenuItem.Size = new Size(152, 22);
            this.DocToolStripMenuItem.Text = "&Справка";
            this.DocToolStripMenuItem.Click += new EventHandler(this.DocToolStripMenuItem_Click);
            this.dlgOpenFile.RestoreDirectory = true;
            this.statusBar.Items.AddRange(new ToolStripItem[]
            {
                this.statusLable1,
                this.status
            });
            this.statusBar.Location = new Point(0, 285);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new Size(591, 22);
            this.statusBar.TabIndex = 1;
            this.statusBar.Text = "statusStrip1";
            this.statusLable1.Name = "statusLable1";
            this.statusLable1.Size = new Size(0, 17);
            this.status.Name = "status";
            this.status.Size = new Size(0, 17);
            this.splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.grpGoogle);
            this.splitContainer1.Panel2.Controls.Add(this.grpProperty);
            this.splitContainer1.Size = new Size(591, 261);
            this.splitContainer1.SplitterDistance = 195;
            this.splitContainer1.TabIndex = 2;
            this.grpGoogle.Controls.Add(this.treeViewGPS);
            this.grpGoogle.Dock = DockStyle.Fill;
            this.grpGoogle.Location = new Point(0, 0);
            this.grpGoogle.Name = "grpGoogle";
            this.grpGoogle.Size = new Size(193, 259);
            this.grpGoogle.TabIndex = 0;
            this.grpGoogle.TabStop = false;
            this.grpGoogle.Text = "Google Eath";
            this.treeViewGPS.ContextMenuStrip = this.contextMenuSave;
            this.treeViewGPS.Dock = DockStyle.Fill;
            this.treeViewGPS.Location = new Point(3, 16);
            this.treeViewGPS.Name = "treeViewGPS";
            this.treeViewGPS.Size = new Size(187, 240);
            this.treeViewGPS.TabIndex = 1;
            this.treeViewGPS.AfterSelect += new TreeViewEventHandler(this.treeViewGPS_AfterSelect_1);
            this.contextMenuSave.Items.AddRange(new ToolStripItem[]
            {
                this.MnuItemSaveAs
            });
            this.contextMenuSave.Name = "contextMenuSave";
            this.contextMenuSave.Size = new Size(166, 26);
            this.MnuItemSaveAs.Name = "MnuItemSaveAs";
            this.MnuItemSaveAs.Size = new Size(165, 22);
            this.MnuItemSaveAs.Text = "Сохранить как ...";
            this.MnuItemSaveAs.Click += new EventHandler(this.MnuItemSaveAs_Click);
            this.grpProperty.Controls.Add(this.toolStripProperty);
            this.grpProperty.Controls.Add(this.listViewDetails);
            this.grpProperty.Dock = DockStyle.Fill;
            this.grpProperty.Location = new Point(0, 0);
            this.grpProperty.Name = "grpProperty";
            this.grpProperty.Size = new Size(390, 259);
            this.grpProperty.TabIndex = 0;
            this.grpProperty.TabStop = false;
            this.grpProperty.Text = "OziExplorer";
            this.toolStripProperty.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripProperty.ImageScalingSize = new Size(24, 24);
            this.toolStripProperty.Items.AddRange(new ToolStripItem[]
            {
                this.toolStripAllCheck,
                this.toolStripAllUncheck,
                this.toolStripSave
            });
            this.toolStripProperty.Location = new Point(3, 16);
            this.toolStripProperty.Name = "toolStripProperty";
            this.toolStripProperty.Size = new Size(384, 31);
            this.toolStripProperty.TabIndex = 3;
            this.toolStripProperty.Text = "toolStrip1";
            this.toolStripAllCheck.BackColor = SystemColors.Control;
            this.toolStripAllCheck.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAllCheck.Image = (Image)componentResourceManager.GetObject("toolStripAllCheck.Image");
            this.toolStripAllCheck.ImageTransparentColor = Color.Magenta;
            this.toolStripAllCheck.Name = "toolStripAllCheck";
            this.toolStripAllCheck.Size = new Size(28, 28);
            this.toolStripAllCheck.Text = "All check";
            this.toolStripAllCheck.Click += new EventHandler(this.toolStripAllCheck_Click);
            this.toolStripAllUncheck.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripAllUncheck.Image = (Image)componentResourceManager.GetObject("toolStripAllUncheck.Image");
            this.toolStripAllUncheck.ImageTransparentColor = Color.Magenta;
            this.toolStripAllUncheck.Name = "toolStripAllUncheck";
            this.toolStripAllUncheck.Size = new Size(28, 28);
            this.toolStripAllUncheck.Text = "All uncheck";
            this.toolStripAllUncheck.Click += new EventHandler(this.toolStripAllUncheck_Click);
            this.toolStripSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripSave.Image = (Image)componentResourceManager.GetObject("toolStripSave.Image");
            this.toolStripSave.ImageTransparentColor = Color.Magenta;
            this.toolStripSave.Name = "toolStripSave";
            this.toolStripSave.Size = new Size(28, 28);
            this.toolStripSave.Text = "Save as ...";
            this.toolStripSave.Click += new EventHandler(this.MnuItemSaveAs_Click);
            this.listViewDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listViewDetails.CheckBoxes = true;
            this.listViewDetails.Location = new Point(3, 52);
            this.listViewDetails.Name = "listViewDetails";
            this.listViewDetails.Size = new Size(384, 204);
            this.listViewDetails.TabIndex = 2;
            this.listViewDetails.UseCompatibleStateImageBehavior = false;
            this.listViewDetails.View = System.Windows.Forms.View.Details;
            this.listViewDetails.Resize += new EventHandler(this.listViewDetails_Resize);
            this.dlgSaveFile.RestoreDirectory = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new Size(591, 307);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.mnuMain);
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmMain";
            this.Text = "Google Eath -> OziExplorer";
            this.WindowState = FormWindowState.Maximized;
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.grpGoogle.ResumeLayout(false);
            this.contextMenuSave.ResumeLayout(false);
            this.grpProperty.ResumeLayout(false);
            this.grpProperty.PerformLayout();
            this.toolStripProperty.ResumeLayout(false);
            this.toolStripProperty.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
