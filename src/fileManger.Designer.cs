#pragma warning restore 1591

namespace SecretDataManager {
    partial class fileManger {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.displayFileList = new SecretDataManager.displayFileList();
            this.searchFiles = new SecretDataManager.searchFiles();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.displayFileList);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.searchFiles);
            this.splitContainer.Panel2MinSize = 100;
            this.splitContainer.Size = new System.Drawing.Size(374, 281);
            this.splitContainer.SplitterDistance = 155;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 0;
            // 
            // displayFileList
            // 
            this.displayFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.displayFileList.Location = new System.Drawing.Point(0, 0);
            this.displayFileList.Name = "displayFileList";
            this.displayFileList.Size = new System.Drawing.Size(155, 281);
            this.displayFileList.TabIndex = 0;
            // 
            // searchFiles
            // 
            this.searchFiles.AutoSize = true;
            this.searchFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchFiles.Location = new System.Drawing.Point(0, 0);
            this.searchFiles.Name = "searchFiles";
            this.searchFiles.Size = new System.Drawing.Size(218, 281);
            this.searchFiles.TabIndex = 0;
            // 
            // fileManger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "fileManger";
            this.Size = new System.Drawing.Size(374, 281);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.SplitContainer splitContainer;
        public displayFileList displayFileList;
        public searchFiles searchFiles;
    }
}
#pragma warning restore 1591
