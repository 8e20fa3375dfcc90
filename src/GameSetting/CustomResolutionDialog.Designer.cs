namespace NortaLix.GameSetting {
    partial class CustomResolutionDialog {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SetupNumber(System.ComponentModel.ComponentResourceManager resources, System.Windows.Forms.NumericUpDown nud, string name) {
            nud.AccessibleDescription = null;
            nud.AccessibleName = null;
            resources.ApplyResources(nud, name);
            nud.Font = null;
            nud.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            nud.Name = name;
            nud.ValueChanged += new System.EventHandler(this.Resolution_ValueChanged);
        }

        private void SetupLabel(System.ComponentModel.ComponentResourceManager resources, System.Windows.Forms.Label lbl, string name) {
            lbl.AccessibleDescription = null;
            lbl.AccessibleName = null;
            resources.ApplyResources(lbl, name);
            lbl.Font = null;
            lbl.Name = name;
        }

        private void SetupGroup(System.ComponentModel.ComponentResourceManager resources, System.Windows.Forms.GroupBox gpb, string name, params System.Windows.Forms.Control[] children) {
            gpb.AccessibleDescription = null;
            gpb.AccessibleName = null;
            resources.ApplyResources(gpb, name);
            gpb.BackgroundImage = null;
            foreach (System.Windows.Forms.Control child in children) {
                gpb.Controls.Add(child);
            }
            gpb.Font = null;
            gpb.Name = name;
            gpb.TabStop = false;
        }

        private void SetupButton(System.ComponentModel.ComponentResourceManager resources, System.Windows.Forms.Button btn, string name, System.Windows.Forms.DialogResult result) {
            btn.AccessibleDescription = null;
            btn.AccessibleName = null;
            resources.ApplyResources(btn, name);
            btn.BackgroundImage = null;
            btn.DialogResult = result;
            btn.Font = null;
            btn.Name = name;
            btn.UseVisualStyleBackColor = true;
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomResolutionDialog));
            this.gpbScreen = new System.Windows.Forms.GroupBox();
            this.nudScreenHeight = new System.Windows.Forms.NumericUpDown();
            this.lblScreenHeight = new System.Windows.Forms.Label();
            this.nudScreenWidth = new System.Windows.Forms.NumericUpDown();
            this.lblScreenWidth = new System.Windows.Forms.Label();
            this.nudScreenY = new System.Windows.Forms.NumericUpDown();
            this.lblScreenY = new System.Windows.Forms.Label();
            this.nudScreenX = new System.Windows.Forms.NumericUpDown();
            this.lblScreenX = new System.Windows.Forms.Label();
            this.gpbResolution = new System.Windows.Forms.GroupBox();
            this.nudResolutionHeight = new System.Windows.Forms.NumericUpDown();
            this.lblResolutionHeight = new System.Windows.Forms.Label();
            this.nudResolutionWidth = new System.Windows.Forms.NumericUpDown();
            this.lblResolutionWidth = new System.Windows.Forms.Label();
            this.gpbState = new System.Windows.Forms.GroupBox();
            this.nudStateHeight = new System.Windows.Forms.NumericUpDown();
            this.lblStateHeight = new System.Windows.Forms.Label();
            this.nudStateWidth = new System.Windows.Forms.NumericUpDown();
            this.lblStateWidth = new System.Windows.Forms.Label();
            this.nudStateY = new System.Windows.Forms.NumericUpDown();
            this.lblStateY = new System.Windows.Forms.Label();
            this.nudStateX = new System.Windows.Forms.NumericUpDown();
            this.lblStateX = new System.Windows.Forms.Label();
            this.gpbComment = new System.Windows.Forms.GroupBox();
            this.nudCommentHeight = new System.Windows.Forms.NumericUpDown();
            this.lblCommentHeight = new System.Windows.Forms.Label();
            this.nudCommentWidth = new System.Windows.Forms.NumericUpDown();
            this.lblCommentWidth = new System.Windows.Forms.Label();
            this.nudCommentY = new System.Windows.Forms.NumericUpDown();
            this.lblCommentY = new System.Windows.Forms.Label();
            this.nudCommentX = new System.Windows.Forms.NumericUpDown();
            this.lblCommentX = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.ptbPreview = new System.Windows.Forms.PictureBox();
            this.gpbScreen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreenHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreenWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreenY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreenX)).BeginInit();
            this.gpbResolution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudResolutionHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudResolutionWidth)).BeginInit();
            this.gpbState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStateHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStateWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStateY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStateX)).BeginInit();
            this.gpbComment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommentHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommentWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommentY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommentX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // gpbScreen
            // 
            SetupGroup(resources, this.gpbScreen, "gpbScreen",
                    this.nudScreenHeight, this.lblScreenHeight, this.nudScreenWidth, this.lblScreenWidth,
                    this.nudScreenY, this.lblScreenY, this.nudScreenX, this.lblScreenX);
            SetupNumber(resources, this.nudScreenHeight, "nudScreenHeight");
            SetupLabel(resources, this.lblScreenHeight, "lblScreenHeight");
            SetupNumber(resources, this.nudScreenWidth, "nudScreenWidth");
            SetupLabel(resources, this.lblScreenWidth, "lblScreenWidth");
            SetupNumber(resources, this.nudScreenY, "nudScreenY");
            SetupLabel(resources, this.lblScreenY, "lblScreenY");
            SetupNumber(resources, this.nudScreenX, "nudScreenX");
            SetupLabel(resources, this.lblScreenX, "lblScreenX");
            // 
            // gpbResolution
            // 
            SetupGroup(resources, this.gpbResolution, "gpbResolution",
                    this.nudResolutionHeight, this.lblResolutionHeight, this.nudResolutionWidth, this.lblResolutionWidth);
            SetupNumber(resources, this.nudResolutionHeight, "nudResolutionHeight");
            SetupLabel(resources, this.lblResolutionHeight, "lblResolutionHeight");
            SetupNumber(resources, this.nudResolutionWidth, "nudResolutionWidth");
            SetupLabel(resources, this.lblResolutionWidth, "lblResolutionWidth");
            // 
            // gpbState
            // 
            SetupGroup(resources, this.gpbState, "gpbState",
                    this.nudStateHeight, this.lblStateHeight, this.nudStateWidth, this.lblStateWidth,
                    this.nudStateY, this.lblStateY, this.nudStateX, this.lblStateX);
            SetupNumber(resources, this.nudStateHeight, "nudStateHeight");
            SetupLabel(resources, this.lblStateHeight, "lblStateHeight");
            SetupNumber(resources, this.nudStateWidth, "nudStateWidth");
            SetupLabel(resources, this.lblStateWidth, "lblStateWidth");
            SetupNumber(resources, this.nudStateY, "nudStateY");
            SetupLabel(resources, this.lblStateY, "lblStateY");
            SetupNumber(resources, this.nudStateX, "nudStateX");
            SetupLabel(resources, this.lblStateX, "lblStateX");
            // 
            // gpbComment
            // 
            SetupGroup(resources, this.gpbComment, "gpbComment",
                    this.nudCommentHeight, this.lblCommentHeight, this.nudCommentWidth, this.lblCommentWidth,
                    this.nudCommentY, this.lblCommentY, this.nudCommentX, this.lblCommentX);
            SetupNumber(resources, this.nudCommentHeight, "nudCommentHeight");
            SetupLabel(resources, this.lblCommentHeight, "lblCommentHeight");
            SetupNumber(resources, this.nudCommentWidth, "nudCommentWidth");
            SetupLabel(resources, this.lblCommentWidth, "lblCommentWidth");
            SetupNumber(resources, this.nudCommentY, "nudCommentY");
            SetupLabel(resources, this.lblCommentY, "lblCommentY");
            SetupNumber(resources, this.nudCommentX, "nudCommentX");
            SetupLabel(resources, this.lblCommentX, "lblCommentX");
            // 
            // btnOk, btnCancel
            // 
            SetupButton(resources, this.btnOk, "btnOk", System.Windows.Forms.DialogResult.OK);
            SetupButton(resources, this.btnCancel, "btnCancel", System.Windows.Forms.DialogResult.Cancel);
            // 
            // ptbPreview
            // 
            this.ptbPreview.AccessibleDescription = null;
            this.ptbPreview.AccessibleName = null;
            resources.ApplyResources(this.ptbPreview, "ptbPreview");
            this.ptbPreview.BackgroundImage = null;
            this.ptbPreview.Font = null;
            this.ptbPreview.ImageLocation = null;
            this.ptbPreview.Name = "ptbPreview";
            this.ptbPreview.TabStop = false;
            // 
            // CustomResolutionDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.ptbPreview);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gpbComment);
            this.Controls.Add(this.gpbState);
            this.Controls.Add(this.gpbResolution);
            this.Controls.Add(this.gpbScreen);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "CustomResolutionDialog";
            this.gpbScreen.ResumeLayout(false);
            this.gpbScreen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreenHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreenWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreenY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreenX)).EndInit();
            this.gpbResolution.ResumeLayout(false);
            this.gpbResolution.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudResolutionHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudResolutionWidth)).EndInit();
            this.gpbState.ResumeLayout(false);
            this.gpbState.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStateHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStateWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStateY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStateX)).EndInit();
            this.gpbComment.ResumeLayout(false);
            this.gpbComment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommentHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommentWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommentY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommentX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ptbPreview)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gpbScreen;
        private System.Windows.Forms.Label lblScreenX;
        private System.Windows.Forms.NumericUpDown nudScreenHeight;
        private System.Windows.Forms.Label lblScreenHeight;
        private System.Windows.Forms.NumericUpDown nudScreenWidth;
        private System.Windows.Forms.Label lblScreenWidth;
        private System.Windows.Forms.NumericUpDown nudScreenY;
        private System.Windows.Forms.Label lblScreenY;
        private System.Windows.Forms.NumericUpDown nudScreenX;
        private System.Windows.Forms.GroupBox gpbResolution;
        private System.Windows.Forms.NumericUpDown nudResolutionHeight;
        private System.Windows.Forms.Label lblResolutionHeight;
        private System.Windows.Forms.NumericUpDown nudResolutionWidth;
        private System.Windows.Forms.Label lblResolutionWidth;
        private System.Windows.Forms.GroupBox gpbState;
        private System.Windows.Forms.NumericUpDown nudStateHeight;
        private System.Windows.Forms.Label lblStateHeight;
        private System.Windows.Forms.NumericUpDown nudStateWidth;
        private System.Windows.Forms.Label lblStateWidth;
        private System.Windows.Forms.NumericUpDown nudStateY;
        private System.Windows.Forms.Label lblStateY;
        private System.Windows.Forms.NumericUpDown nudStateX;
        private System.Windows.Forms.Label lblStateX;
        private System.Windows.Forms.GroupBox gpbComment;
        private System.Windows.Forms.Label lblCommentWidth;
        private System.Windows.Forms.NumericUpDown nudCommentY;
        private System.Windows.Forms.Label lblCommentY;
        private System.Windows.Forms.NumericUpDown nudCommentX;
        private System.Windows.Forms.Label lblCommentX;
        private System.Windows.Forms.NumericUpDown nudCommentHeight;
        private System.Windows.Forms.Label lblCommentHeight;
        private System.Windows.Forms.NumericUpDown nudCommentWidth;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.PictureBox ptbPreview;
    }
}
