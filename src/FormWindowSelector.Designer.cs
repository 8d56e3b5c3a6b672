namespace DrawTools
{
    partial class FormWindowSelector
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
            if (disposing && (framePen != null))
            {
                framePen.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container ();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup ("Desktop", System.Windows.Forms.HorizontalAlignment.Center);
            System.Windows.Forms.ListViewGroup listViewGroup2 = new System.Windows.Forms.ListViewGroup ("Programs", System.Windows.Forms.HorizontalAlignment.Center);
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem ("111", 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem ("222", 1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (FormWindowSelector));
            this.listView_Windows = new System.Windows.Forms.ListView ();
            this.imageList_Large = new System.Windows.Forms.ImageList (this.components);
            this.imageList_Icon = new System.Windows.Forms.ImageList (this.components);
            this.button_Share = new System.Windows.Forms.Button ();
            this.button_Exit = new System.Windows.Forms.Button ();
            this.SuspendLayout ();
            // 
            // listView_Windows
            // 
            this.listView_Windows.Activation = System.Windows.Forms.ItemActivation.OneClick;
            listViewGroup1.Header = "Desktop";
            listViewGroup1.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            listViewGroup1.Name = "Desktop";
            listViewGroup2.Header = "Programs";
            listViewGroup2.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            listViewGroup2.Name = "Programs";
            this.listView_Windows.Groups.AddRange (new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this.listView_Windows.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.Checked = true;
            listViewItem2.StateImageIndex = 1;
            this.listView_Windows.Items.AddRange (new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.listView_Windows.LargeImageList = this.imageList_Large;
            this.listView_Windows.Location = new System.Drawing.Point (1, -1);
            this.listView_Windows.MultiSelect = false;
            this.listView_Windows.Name = "listView_Windows";
            this.listView_Windows.Size = new System.Drawing.Size (887, 474);
            this.listView_Windows.StateImageList = this.imageList_Icon;
            this.listView_Windows.TabIndex = 0;
            this.listView_Windows.TileSize = new System.Drawing.Size (180, 200);
            this.listView_Windows.UseCompatibleStateImageBehavior = false;
            this.listView_Windows.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler (this.listView_Windows_ItemSelectionChanged);
            this.listView_Windows.DoubleClick += new System.EventHandler (this.listView_Windows_DoubleClick);
            // 
            // imageList_Large
            // 
            this.imageList_Large.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject ("imageList_Large.ImageStream")));
            this.imageList_Large.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Large.Images.SetKeyName (0, "图钉1.png");
            this.imageList_Large.Images.SetKeyName (1, "图钉2.png");
            // 
            // imageList_Icon
            // 
            this.imageList_Icon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject ("imageList_Icon.ImageStream")));
            this.imageList_Icon.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_Icon.Images.SetKeyName (0, "flag1rightgreen2.png");
            this.imageList_Icon.Images.SetKeyName (1, "flag2leftred.png");
            // 
            // button_Share
            // 
            this.button_Share.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(53)))), ((int)(((byte)(157)))), ((int)(((byte)(246)))));
            this.button_Share.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.button_Share.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Share.Font = new System.Drawing.Font ("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Share.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_Share.Location = new System.Drawing.Point (512, 479);
            this.button_Share.Name = "button_Share";
            this.button_Share.Size = new System.Drawing.Size (170, 41);
            this.button_Share.TabIndex = 1;
            this.button_Share.Text = "Share Screen";
            this.button_Share.UseVisualStyleBackColor = false;
            this.button_Share.Click += new System.EventHandler (this.button_Share_Click);
            // 
            // button_Exit
            // 
            this.button_Exit.BackColor = System.Drawing.Color.FromArgb (((int)(((byte)(53)))), ((int)(((byte)(157)))), ((int)(((byte)(246)))));
            this.button_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Exit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Exit.Font = new System.Drawing.Font ("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Exit.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.button_Exit.Location = new System.Drawing.Point (705, 479);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size (170, 41);
            this.button_Exit.TabIndex = 1;
            this.button_Exit.Text = "Exit";
            this.button_Exit.UseVisualStyleBackColor = false;
            // 
            // FormWindowSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size (887, 530);
            this.Controls.Add (this.button_Exit);
            this.Controls.Add (this.button_Share);
            this.Controls.Add (this.listView_Windows);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWindowSelector";
            this.Text = "Select a window or an application to share";
            this.TopMost = true;
            this.Load += new System.EventHandler (this.FormWindowSelector_Load);
            this.ResumeLayout (false);
        
        }

        #endregion

        private System.Windows.Forms.ListView listView_Windows;
        private System.Windows.Forms.Button button_Share;
        private System.Windows.Forms.ImageList imageList_Large;
        private System.Windows.Forms.ImageList imageList_Icon;
        private System.Windows.Forms.Button button_Exit;
    }
}
