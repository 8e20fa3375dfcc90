using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace NortaLix.GameSetting
{
    partial class Setting
    {
        private TabControl tcClass;
        private TabPage tpGraphics;
        private Label lblGraphicsDevice;
        private CheckBox ckbFullScreen;
        private ComboBox cbbResolution;
        private ComboBox cbbGraphicsDevice;
        private Label lblResolution;
        private TabPage tpSound;
        private TabPage tpInput;
        private TabPage tpMisc;
        private Button btnCancel;
        private Button btnOk;
        private Button btnCustomResolution;
        private Label lblSoundDevice;
        private ComboBox cbbSoundDevice;
        private Label lblInputDevice;
        private ComboBox cbbInputDevice;
        private GroupBox gpbShock;
        private RadioButton rdbShockBoth;
        private RadioButton rdbShockWindow;
        private RadioButton rdbShockGamepad;
        private RadioButton rdbShockNone;
        private CheckBox ckbFontDefault;
        private Button btnFont;
        private FontDialog fontDialog;
        protected Label lblLanguage;
        protected ComboBox cbbLanguage;
        private Label lblCaution;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Setting));
            this.tcClass = new System.Windows.Forms.TabControl();
			this.tpGraphics = new System.Windows.Forms.TabPage();
            this.lblCaution = new System.Windows.Forms.Label();
			this.btnCustomResolution = new System.Windows.Forms.Button();
			this.lblGraphicsDevice = new System.Windows.Forms.Label();
			this.ckbFullScreen = new System.Windows.Forms.CheckBox();
			this.cbbResolution = new System.Windows.Forms.ComboBox();
			this.cbbGraphicsDevice = new System.Windows.Forms.ComboBox();
			this.lblResolution = new System.Windows.Forms.Label();
			this.tpSound = new System.Windows.Forms.TabPage();
			this.lblSoundDevice = new System.Windows.Forms.Label();
			this.cbbSoundDevice = new System.Windows.Forms.ComboBox();
			this.tpInput = new System.Windows.Forms.TabPage();
			this.gpbShock = new System.Windows.Forms.GroupBox();
			this.rdbShockBoth = new System.Windows.Forms.RadioButton();
			this.rdbShockWindow = new System.Windows.Forms.RadioButton();
			this.rdbShockGamepad = new System.Windows.Forms.RadioButton();
			this.rdbShockNone = new System.Windows.Forms.RadioButton();
			this.lblInputDevice = new System.Windows.Forms.Label();
			this.cbbInputDevice = new System.Windows.Forms.ComboBox();
			this.tpMisc = new System.Windows.Forms.TabPage();
			this.lblLanguage = new System.Windows.Forms.Label();
			this.cbbLanguage = new System.Windows.Forms.ComboBox();
			this.btnFont = new System.Windows.Forms.Button();
			this.ckbFontDefault = new System.Windows.Forms.CheckBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.tcClass.SuspendLayout();
			this.tpGraphics.SuspendLayout();
			this.tpSound.SuspendLayout();
			this.tpInput.SuspendLayout();
			this.gpbShock.SuspendLayout();
			this.tpMisc.SuspendLayout();
			this.SuspendLayout();
			// 
			// tcClass
			// 
			resources.ApplyResources(this.tcClass, "tcClass");
			this.tcClass.Controls.Add(this.tpGraphics);
			this.tcClass.Controls.Add(this.tpSound);
			this.tcClass.Controls.Add(this.tpInput);
			this.tcClass.Controls.Add(this.tpMisc);
			this.tcClass.Name = "tcClass";
			this.tcClass.SelectedIndex = 0;
			// 
			// tpGraphics
			// 
			resources.ApplyResources(this.tpGraphics, "tpGraphics");
			this.tpGraphics.Controls.Add(this.lblCaution);
			this.tpGraphics.Controls.Add(this.btnCustomResolution);
			this.tpGraphics.Controls.Add(this.lblGraphicsDevice);
			this.tpGraphics.Controls.Add(this.ckbFullScreen);
			this.tpGraphics.Controls.Add(this.cbbResolution);
			this.tpGraphics.Controls.Add(this.cbbGraphicsDevice);
			this.tpGraphics.Controls.Add(this.lblResolution);
			this.tpGraphics.Name = "tpGraphics";
			this.tpGraphics.UseVisualStyleBackColor = true;
            // 
			// lblCaution
			// 
			resources.ApplyResources(this.lblCaution, "lblCaution");
			this.lblCaution.ForeColor = System.Drawing.Color.Red;
            this.lblCaution.Name = "lblCaution";
			// 
			// btnCustomResolution
			// 
			resources.ApplyResources(this.btnCustomResolution, "btnCustomResolution");
            this.btnCustomResolution.Name = "btnCustomResolution";
            this.btnCustomResolution.UseVisualStyleBackColor = true;
            this.btnCustomResolution.Click += new System.EventHandler(this.btnCustomResolution_Click);
            // 
            // lblGraphicsDevice
            // 
			resources.ApplyResources(this.lblGraphicsDevice, "lblGraphicsDevice");
            this.lblGraphicsDevice.Name = "lblGraphicsDevice";
            // 
            // ckbFullScreen
            // 
			resources.ApplyResources(this.ckbFullScreen, "ckbFullScreen");
            this.ckbFullScreen.Name = "ckbFullScreen";
            this.ckbFullScreen.UseVisualStyleBackColor = true;
            // 
            // cbbResolution
            // 
			this.cbbResolution.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			resources.ApplyResources(this.cbbResolution, "cbbResolution");
            this.cbbResolution.DropDownHeight = 212;
            this.cbbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbResolution.Name = "cbbResolution";
            this.cbbResolution.DrawItem += new DrawItemEventHandler(this.cbbResolution_DrawItem);
            this.cbbResolution.MeasureItem += new MeasureItemEventHandler(this.cbbResolution_MeasureItem);
            // 
            // cbbGraphicsDevice
            // 
			this.cbbGraphicsDevice.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			resources.ApplyResources(this.cbbGraphicsDevice, "cbbGraphicsDevice");
            this.cbbGraphicsDevice.DropDownHeight = 212;
            this.cbbGraphicsDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbGraphicsDevice.Name = "cbbGraphicsDevice";
            this.cbbGraphicsDevice.DrawItem += new DrawItemEventHandler(this.cbbGraphicsDevice_DrawItem);
            this.cbbGraphicsDevice.MeasureItem += new MeasureItemEventHandler(this.cbbGraphicsDevice_MeasureItem);
            // 
            // lblResolution
            // 
			resources.ApplyResources(this.lblResolution, "lblResolution");
            this.lblResolution.Name = "lblResolution";
            // 
            // tpSound
            // 
			resources.ApplyResources(this.tpSound, "tpSound");
            this.tpSound.Controls.Add(this.lblSoundDevice);
            this.tpSound.Controls.Add(this.cbbSoundDevice);
            this.tpSound.Name = "tpSound";
            this.tpSound.UseVisualStyleBackColor = true;
            // 
            // lblSoundDevice
            // 
			resources.ApplyResources(this.lblSoundDevice, "lblSoundDevice");
            this.lblSoundDevice.Name = "lblSoundDevice";
            // 
            // cbbSoundDevice
            // 
			resources.ApplyResources(this.cbbSoundDevice, "cbbSoundDevice");
            this.cbbSoundDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSoundDevice.Name = "cbbSoundDevice";
            // 
            // tpInput
            // 
			resources.ApplyResources(this.tpInput, "tpInput");
            this.tpInput.Controls.Add(this.gpbShock);
            this.tpInput.Controls.Add(this.lblInputDevice);
            this.tpInput.Controls.Add(this.cbbInputDevice);
            this.tpInput.Name = "tpInput";
            this.tpInput.UseVisualStyleBackColor = true;
            // 
            // gpbShock
            // 
			resources.ApplyResources(this.gpbShock, "gpbShock");
            this.gpbShock.Controls.Add(this.rdbShockBoth);
            this.gpbShock.Controls.Add(this.rdbShockWindow);
            this.gpbShock.Controls.Add(this.rdbShockGamepad);
            this.gpbShock.Controls.Add(this.rdbShockNone);
            this.gpbShock.Name = "gpbShock";
            this.gpbShock.TabStop = false;
            // 
            // rdbShockBoth
            // 
			resources.ApplyResources(this.rdbShockBoth, "rdbShockBoth");
            this.rdbShockBoth.Name = "rdbShockBoth";
            this.rdbShockBoth.TabStop = true;
            this.rdbShockBoth.UseVisualStyleBackColor = true;
            // 
            // rdbShockWindow
            // 
			resources.ApplyResources(this.rdbShockWindow, "rdbShockWindow");
            this.rdbShockWindow.Name = "rdbShockWindow";
            this.rdbShockWindow.TabStop = true;
            this.rdbShockWindow.UseVisualStyleBackColor = true;
            // 
            // rdbShockGamepad
            // 
			resources.ApplyResources(this.rdbShockGamepad, "rdbShockGamepad");
            this.rdbShockGamepad.Name = "rdbShockGamepad";
            this.rdbShockGamepad.TabStop = true;
            this.rdbShockGamepad.UseVisualStyleBackColor = true;
            // 
            // rdbShockNone
            // 
			resources.ApplyResources(this.rdbShockNone, "rdbShockNone");
            this.rdbShockNone.Name = "rdbShockNone";
            this.rdbShockNone.TabStop = true;
            this.rdbShockNone.UseVisualStyleBackColor = true;
            // 
            // lblInputDevice
            // 
			resources.ApplyResources(this.lblInputDevice, "lblInputDevice");
            this.lblInputDevice.Name = "lblInputDevice";
            // 
            // cbbInputDevice
            // 
			resources.ApplyResources(this.cbbInputDevice, "cbbInputDevice");
            this.cbbInputDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbInputDevice.Name = "cbbInputDevice";
            // 
            // tpMisc
            // 
			resources.ApplyResources(this.tpMisc, "tpMisc");
            this.tpMisc.Controls.Add(this.lblLanguage);
            this.tpMisc.Controls.Add(this.cbbLanguage);
            this.tpMisc.Controls.Add(this.btnFont);
            this.tpMisc.Controls.Add(this.ckbFontDefault);
            this.tpMisc.Name = "tpMisc";
            this.tpMisc.UseVisualStyleBackColor = true;
            // 
            // lblLanguage
            // 
			resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Name = "lblLanguage";
            // 
            // cbbLanguage
            // 
			resources.ApplyResources(this.cbbLanguage, "cbbLanguage");
            this.cbbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbLanguage.Name = "cbbLanguage";
            // 
			// btnFont
			// 
			resources.ApplyResources(this.btnFont, "btnFont");
            this.btnFont.Name = "btnFont";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // ckbFontDefault
            // 
			resources.ApplyResources(this.ckbFontDefault, "ckbFontDefault");
            this.ckbFontDefault.Name = "ckbFontDefault";
            this.ckbFontDefault.UseVisualStyleBackColor = true;
            this.ckbFontDefault.CheckedChanged += new System.EventHandler(this.ckbFontDefault_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // Setting
            // 
            this.AcceptButton = this.btnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tcClass);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
			this.Name = "Setting";
            this.tcClass.ResumeLayout(false);
            this.tpGraphics.ResumeLayout(false);
            this.tpGraphics.PerformLayout();
            this.tpSound.ResumeLayout(false);
            this.tpSound.PerformLayout();
            this.tpInput.ResumeLayout(false);
            this.tpInput.PerformLayout();
            this.gpbShock.ResumeLayout(false);
            this.gpbShock.PerformLayout();
            this.tpMisc.ResumeLayout(false);
            this.tpMisc.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
