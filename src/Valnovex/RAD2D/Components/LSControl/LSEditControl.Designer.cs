namespace Valnovex.RAD2D.Components.LSControl
{
    partial class LSEditControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Node1");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Node0", new System.Windows.Forms.TreeNode[] {
            treeNode1});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LSEditControl));
            this.LSTreeView = new System.Windows.Forms.TreeView();
            this.imageListHLargeColor = new System.Windows.Forms.ImageList(this.components);
            this.imageListHLargeMono = new System.Windows.Forms.ImageList(this.components);
            this.imageListCLargeColor = new System.Windows.Forms.ImageList(this.components);
            this.imageListCLargeMono = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsAddButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsCopyButton = new System.Windows.Forms.ToolStripButton();
            this.tsImportButton = new System.Windows.Forms.ToolStripButton();
            this.tsDeleteButton = new System.Windows.Forms.ToolStripButton();
            this.tsPropertiesButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsPlacePSGraphicsButton = new System.Windows.Forms.ToolStripButton();
            this.tsDefinePSGraphicsButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsResourceIncludedButton = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.popupAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.popupCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.popupImport = new System.Windows.Forms.ToolStripMenuItem();
            this.popupDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.popupRename = new System.Windows.Forms.ToolStripMenuItem();
            this.popupProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.lblStyle = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // LSTreeView
            // 
            this.LSTreeView.HideSelection = false;
            this.LSTreeView.LabelEdit = true;
            this.LSTreeView.Location = new System.Drawing.Point(3, 34);
            this.LSTreeView.Name = "LSTreeView";
            treeNode1.Name = "Node1";
            treeNode1.Text = "Node1";
            treeNode2.Name = "Node0";
            treeNode2.Text = "Node0";
            this.LSTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode2});
            this.LSTreeView.Size = new System.Drawing.Size(251, 209);
            this.LSTreeView.TabIndex = 1;
            this.LSTreeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.LSTreeView_BeforeLabelEdit);
            this.LSTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.LSTreeView_AfterLabelEdit);
            this.LSTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.LSTreeView_AfterSelect);
            this.LSTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.LSTreeView_NodeMouseClick);
            this.LSTreeView.DoubleClick += new System.EventHandler(this.LSTreeView_DoubleClick);
            // 
            // imageListHLargeColor
            // 
            this.imageListHLargeColor.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHLargeColor.ImageStream")));
            this.imageListHLargeColor.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListHLargeColor.Images.SetKeyName(0, "Com_LineStyle_New_Color24.ico");
            this.imageListHLargeColor.Images.SetKeyName(1, "Com_LineStyle_Copy_Color24.ico");
            this.imageListHLargeColor.Images.SetKeyName(2, "Com_LineStyle_Import_Color24.ico");
            this.imageListHLargeColor.Images.SetKeyName(3, "Com_LineStyleDelete_Color24.ico");
            this.imageListHLargeColor.Images.SetKeyName(4, "Com_LineStyle_Properties_Color24.ico");
            this.imageListHLargeColor.Images.SetKeyName(5, "SSK_PointStyleGraphic_Place_Color24.ico");
            this.imageListHLargeColor.Images.SetKeyName(6, "SSK_PointStyleGraphic_Define_Color24.ico");
            this.imageListHLargeColor.Images.SetKeyName(7, "SSK_LineStyle_ShowInResourceFiles_Color24.ico");
            this.imageListHLargeColor.Images.SetKeyName(8, "Com_Help_Color24.ico");
            // 
            // imageListHLargeMono
            // 
            this.imageListHLargeMono.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHLargeMono.ImageStream")));
            this.imageListHLargeMono.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListHLargeMono.Images.SetKeyName(0, "Com_LineStyle_New_Gray24.ico");
            this.imageListHLargeMono.Images.SetKeyName(1, "Com_LineStyle_Copy_Gray24.ico");
            this.imageListHLargeMono.Images.SetKeyName(2, "Com_LineStyle_Import_Gray24.ico");
            this.imageListHLargeMono.Images.SetKeyName(3, "Com_LineStyleDelete_Gray24.ico");
            this.imageListHLargeMono.Images.SetKeyName(4, "Com_LineStyle_Properties_Gray24.ico");
            this.imageListHLargeMono.Images.SetKeyName(5, "SSK_PointStyleGraphic_Place_Gray24.ico");
            this.imageListHLargeMono.Images.SetKeyName(6, "SSK_PointStyleGraphic_Define_Gray24.ico");
            this.imageListHLargeMono.Images.SetKeyName(7, "SSK_LineStyle_ShowInResourceFiles_Gray24.ico");
            this.imageListHLargeMono.Images.SetKeyName(8, "Com_Help_Gray24.ico");
            // 
            // imageListCLargeColor
            // 
            this.imageListCLargeColor.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCLargeColor.ImageStream")));
            this.imageListCLargeColor.TransparentColor = System.Drawing.Color.Magenta;
            this.imageListCLargeColor.Images.SetKeyName(0, "color_newStyle_24.bmp");
            this.imageListCLargeColor.Images.SetKeyName(1, "color_copyStyle_24.bmp");
            this.imageListCLargeColor.Images.SetKeyName(2, "color_ImportStyle_24.bmp");
            this.imageListCLargeColor.Images.SetKeyName(3, "color_deleteStyle_24.bmp");
            this.imageListCLargeColor.Images.SetKeyName(4, "color_propertyStyle_24.bmp");
            this.imageListCLargeColor.Images.SetKeyName(5, "color_placeGrphStyle_24.bmp");
            this.imageListCLargeColor.Images.SetKeyName(6, "color_defineGrphStyle_24.bmp");
            this.imageListCLargeColor.Images.SetKeyName(7, "color_ShowStyles_24.bmp");
            this.imageListCLargeColor.Images.SetKeyName(8, "color_Help_24.bmp");
            // 
            // imageListCLargeMono
            // 
            this.imageListCLargeMono.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListCLargeMono.ImageStream")));
            this.imageListCLargeMono.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListCLargeMono.Images.SetKeyName(0, "grey_newStyle_24.bmp");
            this.imageListCLargeMono.Images.SetKeyName(1, "grey_copyStyle_24.bmp");
            this.imageListCLargeMono.Images.SetKeyName(2, "grey_ImportStyle_24.bmp");
            this.imageListCLargeMono.Images.SetKeyName(3, "grey_deleteStyle_24.bmp");
            this.imageListCLargeMono.Images.SetKeyName(4, "grey_propertyStyle_24.bmp");
            this.imageListCLargeMono.Images.SetKeyName(5, "grey_placeGrphStyle_24.bmp");
            this.imageListCLargeMono.Images.SetKeyName(6, "grey_defineGrphStyle_24.bmp");
            this.imageListCLargeMono.Images.SetKeyName(7, "grey_Help_24.bmp");
            this.imageListCLargeMono.Images.SetKeyName(8, "grey_ShowStyles_24.bmp");
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsAddButton,
            this.toolStripSeparator1,
            this.tsCopyButton,
            this.tsImportButton,
            this.tsDeleteButton,
            this.tsPropertiesButton,
            this.toolStripSeparator2,
            this.tsPlacePSGraphicsButton,
            this.tsDefinePSGraphicsButton,
            this.toolStripSeparator3,
            this.tsResourceIncludedButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(266, 31);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsAddButton
            // 
            this.tsAddButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsAddButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsAddButton.Name = "tsAddButton";
            this.tsAddButton.Size = new System.Drawing.Size(23, 28);
            this.tsAddButton.Text = "toolStripButton1";
            this.tsAddButton.ToolTipText = "Create New Style";
            this.tsAddButton.Click += new System.EventHandler(this.tsAddButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsCopyButton
            // 
            this.tsCopyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsCopyButton.Image = ((System.Drawing.Image)(resources.GetObject("tsCopyButton.Image")));
            this.tsCopyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsCopyButton.Name = "tsCopyButton";
            this.tsCopyButton.Size = new System.Drawing.Size(28, 28);
            this.tsCopyButton.Text = "Copy Style";
            this.tsCopyButton.Click += new System.EventHandler(this.tsCopyButton_Click);
            // 
            // tsImportButton
            // 
            this.tsImportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsImportButton.Image = ((System.Drawing.Image)(resources.GetObject("tsImportButton.Image")));
            this.tsImportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsImportButton.Name = "tsImportButton";
            this.tsImportButton.Size = new System.Drawing.Size(28, 28);
            this.tsImportButton.Text = "Import Style";
            this.tsImportButton.Click += new System.EventHandler(this.tsImportButton_Click);
            // 
            // tsDeleteButton
            // 
            this.tsDeleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDeleteButton.Image = ((System.Drawing.Image)(resources.GetObject("tsDeleteButton.Image")));
            this.tsDeleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDeleteButton.Name = "tsDeleteButton";
            this.tsDeleteButton.Size = new System.Drawing.Size(28, 28);
            this.tsDeleteButton.Text = "Delete Style";
            this.tsDeleteButton.Click += new System.EventHandler(this.tsDeleteButton_Click);
            // 
            // tsPropertiesButton
            // 
            this.tsPropertiesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPropertiesButton.Image = ((System.Drawing.Image)(resources.GetObject("tsPropertiesButton.Image")));
            this.tsPropertiesButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPropertiesButton.Name = "tsPropertiesButton";
            this.tsPropertiesButton.Size = new System.Drawing.Size(28, 28);
            this.tsPropertiesButton.Text = "Properties";
            this.tsPropertiesButton.Click += new System.EventHandler(this.tsPropertiesButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // tsPlacePSGraphicsButton
            // 
            this.tsPlacePSGraphicsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsPlacePSGraphicsButton.Image = ((System.Drawing.Image)(resources.GetObject("tsPlacePSGraphicsButton.Image")));
            this.tsPlacePSGraphicsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsPlacePSGraphicsButton.Name = "tsPlacePSGraphicsButton";
            this.tsPlacePSGraphicsButton.Size = new System.Drawing.Size(28, 28);
            this.tsPlacePSGraphicsButton.Text = "Place Point Style Graphics";
            this.tsPlacePSGraphicsButton.Click += new System.EventHandler(this.tsPlacePSGraphicsButton_Click);
            // 
            // tsDefinePSGraphicsButton
            // 
            this.tsDefinePSGraphicsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsDefinePSGraphicsButton.Image = ((System.Drawing.Image)(resources.GetObject("tsDefinePSGraphicsButton.Image")));
            this.tsDefinePSGraphicsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsDefinePSGraphicsButton.Name = "tsDefinePSGraphicsButton";
            this.tsDefinePSGraphicsButton.Size = new System.Drawing.Size(28, 28);
            this.tsDefinePSGraphicsButton.Text = "Define Point Style Graphics";
            this.tsDefinePSGraphicsButton.Click += new System.EventHandler(this.tsDefinePSGraphicsButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // tsResourceIncludedButton
            // 
            this.tsResourceIncludedButton.CheckOnClick = true;
            this.tsResourceIncludedButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsResourceIncludedButton.Image = ((System.Drawing.Image)(resources.GetObject("tsResourceIncludedButton.Image")));
            this.tsResourceIncludedButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsResourceIncludedButton.Name = "tsResourceIncludedButton";
            this.tsResourceIncludedButton.Size = new System.Drawing.Size(28, 28);
            this.tsResourceIncludedButton.Tag = "1008";
            this.tsResourceIncludedButton.Text = "1008, Show Styles in Resource File";
            this.tsResourceIncludedButton.Click += new System.EventHandler(this.tsResourceIncludedButton_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.popupAdd,
            this.popupCopy,
            this.popupImport,
            this.popupDelete,
            this.popupRename,
            this.popupProperties});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(143, 136);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // popupAdd
            // 
            this.popupAdd.Name = "popupAdd";
            this.popupAdd.Size = new System.Drawing.Size(142, 22);
            this.popupAdd.Text = "Add Style...";
            // 
            // popupCopy
            // 
            this.popupCopy.Name = "popupCopy";
            this.popupCopy.Size = new System.Drawing.Size(142, 22);
            this.popupCopy.Text = "CopyStyle...";
            // 
            // popupImport
            // 
            this.popupImport.Name = "popupImport";
            this.popupImport.Size = new System.Drawing.Size(142, 22);
            this.popupImport.Text = "Import Style";
            // 
            // popupDelete
            // 
            this.popupDelete.Name = "popupDelete";
            this.popupDelete.Size = new System.Drawing.Size(142, 22);
            this.popupDelete.Text = "DeleteStyle";
            // 
            // popupRename
            // 
            this.popupRename.Name = "popupRename";
            this.popupRename.Size = new System.Drawing.Size(142, 22);
            this.popupRename.Text = "RenameStyle";
            // 
            // popupProperties
            // 
            this.popupProperties.Name = "popupProperties";
            this.popupProperties.Size = new System.Drawing.Size(142, 22);
            this.popupProperties.Text = "Properties";
            // 
            // picPreview
            // 
            this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picPreview.Location = new System.Drawing.Point(3, 278);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(251, 55);
            this.picPreview.TabIndex = 3;
            this.picPreview.TabStop = false;
            // 
            // lblStyle
            // 
            this.lblStyle.AutoSize = true;
            this.lblStyle.Location = new System.Drawing.Point(3, 253);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(72, 13);
            this.lblStyle.TabIndex = 4;
            this.lblStyle.Text = "505, Preview:";
            // 
            // LSEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.lblStyle);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.LSTreeView);
            this.Controls.Add(this.picPreview);
            this.Name = "LSEditControl";
            this.Size = new System.Drawing.Size(266, 350);
            this.Load += new System.EventHandler(this.LSControl_Load);
            this.Resize += new System.EventHandler(this.LSEditControl_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TreeView LSTreeView;
        private System.Windows.Forms.ImageList imageListHLargeColor;
        private System.Windows.Forms.ImageList imageListHLargeMono;
        private System.Windows.Forms.ImageList imageListCLargeColor;
        private System.Windows.Forms.ImageList imageListCLargeMono;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsAddButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsCopyButton;
        private System.Windows.Forms.ToolStripButton tsImportButton;
        private System.Windows.Forms.ToolStripButton tsDeleteButton;
        private System.Windows.Forms.ToolStripButton tsPropertiesButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsPlacePSGraphicsButton;
        private System.Windows.Forms.ToolStripButton tsDefinePSGraphicsButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsResourceIncludedButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem popupAdd;
        private System.Windows.Forms.ToolStripMenuItem popupCopy;
        private System.Windows.Forms.ToolStripMenuItem popupImport;
        private System.Windows.Forms.ToolStripMenuItem popupDelete;
        private System.Windows.Forms.ToolStripMenuItem popupRename;
        private System.Windows.Forms.ToolStripMenuItem popupProperties;

        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.Label lblStyle;

    }
}
