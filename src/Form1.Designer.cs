namespace setup
{
    partial class Form1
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.VideoModeBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.WindowedCheck = new System.Windows.Forms.CheckBox();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.comboBoxJump = new System.Windows.Forms.ComboBox();
            this.labelJump = new System.Windows.Forms.Label();
            this.comboBoxSpeedUp = new System.Windows.Forms.ComboBox();
            this.labelSpeedUp = new System.Windows.Forms.Label();
            this.comboBoxGraffitiAction = new System.Windows.Forms.ComboBox();
            this.labelGraffitiAction = new System.Windows.Forms.Label();
            this.comboBoxPause = new System.Windows.Forms.ComboBox();
            this.labelPause = new System.Windows.Forms.Label();
            this.comboBoxMoveLeft = new System.Windows.Forms.ComboBox();
            this.labelMoveLeft = new System.Windows.Forms.Label();
            this.comboBoxMoveRight = new System.Windows.Forms.ComboBox();
            this.labelMoveRight = new System.Windows.Forms.Label();
            this.comboBoxMoveUp = new System.Windows.Forms.ComboBox();
            this.labelMoveUp = new System.Windows.Forms.Label();
            this.comboBoxMoveDown = new System.Windows.Forms.ComboBox();
            this.labelMoveDown = new System.Windows.Forms.Label();
            this.comboBoxCameraLeft = new System.Windows.Forms.ComboBox();
            this.labelCameraLeft = new System.Windows.Forms.Label();
            this.comboBoxCameraRight = new System.Windows.Forms.ComboBox();
            this.labelCameraRight = new System.Windows.Forms.Label();
            this.comboBoxCameraUp = new System.Windows.Forms.ComboBox();
            this.labelCameraUp = new System.Windows.Forms.Label();
            this.comboBoxCameraDown = new System.Windows.Forms.ComboBox();
            this.labelCameraDown = new System.Windows.Forms.Label();
            this.labelKeyConfig = new System.Windows.Forms.Label();
            this.LaunchButton = new System.Windows.Forms.Button();
            this.MaximizedCheck = new System.Windows.Forms.CheckBox();
            this.comboBoxBack = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.fsaaBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // VideoModeBox
            // 
            resources.ApplyResources(this.VideoModeBox, "VideoModeBox");
            this.VideoModeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.VideoModeBox.FormattingEnabled = true;
            this.VideoModeBox.Name = "VideoModeBox";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // WindowedCheck
            // 
            resources.ApplyResources(this.WindowedCheck, "WindowedCheck");
            this.WindowedCheck.Name = "WindowedCheck";
            this.WindowedCheck.UseVisualStyleBackColor = true;
            // 
            // ApplyButton
            // 
            resources.ApplyResources(this.ApplyButton, "ApplyButton");
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.UseVisualStyleBackColor = true;
            // 
            // comboBoxJump
            // 
            resources.ApplyResources(this.comboBoxJump, "comboBoxJump");
            this.comboBoxJump.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxJump.FormattingEnabled = true;
            this.comboBoxJump.Name = "comboBoxJump";
            this.comboBoxJump.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labelJump
            // 
            resources.ApplyResources(this.labelJump, "labelJump");
            this.labelJump.Name = "labelJump";
            // 
            // comboBoxSpeedUp
            // 
            resources.ApplyResources(this.comboBoxSpeedUp, "comboBoxSpeedUp");
            this.comboBoxSpeedUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpeedUp.FormattingEnabled = true;
            this.comboBoxSpeedUp.Name = "comboBoxSpeedUp";
            this.comboBoxSpeedUp.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labelSpeedUp
            // 
            resources.ApplyResources(this.labelSpeedUp, "labelSpeedUp");
            this.labelSpeedUp.Name = "labelSpeedUp";
            // 
            // comboBoxGraffitiAction
            // 
            resources.ApplyResources(this.comboBoxGraffitiAction, "comboBoxGraffitiAction");
            this.comboBoxGraffitiAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGraffitiAction.FormattingEnabled = true;
            this.comboBoxGraffitiAction.Name = "comboBoxGraffitiAction";
            this.comboBoxGraffitiAction.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labelGraffitiAction
            // 
            resources.ApplyResources(this.labelGraffitiAction, "labelGraffitiAction");
            this.labelGraffitiAction.Name = "labelGraffitiAction";
            // 
            // comboBoxPause
            // 
            resources.ApplyResources(this.comboBoxPause, "comboBoxPause");
            this.comboBoxPause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPause.FormattingEnabled = true;
            this.comboBoxPause.Name = "comboBoxPause";
            this.comboBoxPause.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labelPause
            // 
            resources.ApplyResources(this.labelPause, "labelPause");
            this.labelPause.Name = "labelPause";
            // 
            // comboBoxMoveLeft
            // 
            resources.ApplyResources(this.comboBoxMoveLeft, "comboBoxMoveLeft");
            this.comboBoxMoveLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMoveLeft.FormattingEnabled = true;
            this.comboBoxMoveLeft.Name = "comboBoxMoveLeft";
            this.comboBoxMoveLeft.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labelMoveLeft
            // 
            resources.ApplyResources(this.labelMoveLeft, "labelMoveLeft");
            this.labelMoveLeft.Name = "labelMoveLeft";
            // 
            // comboBoxMoveRight
            // 
            resources.ApplyResources(this.comboBoxMoveRight, "comboBoxMoveRight");
            this.comboBoxMoveRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMoveRight.FormattingEnabled = true;
            this.comboBoxMoveRight.Name = "comboBoxMoveRight";
            this.comboBoxMoveRight.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labelMoveRight
            // 
            resources.ApplyResources(this.labelMoveRight, "labelMoveRight");
            this.labelMoveRight.Name = "labelMoveRight";
            // 
            // comboBoxMoveUp
            // 
            resources.ApplyResources(this.comboBoxMoveUp, "comboBoxMoveUp");
            this.comboBoxMoveUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMoveUp.FormattingEnabled = true;
            this.comboBoxMoveUp.Name = "comboBoxMoveUp";
            this.comboBoxMoveUp.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labelMoveUp
            // 
            resources.ApplyResources(this.labelMoveUp, "labelMoveUp");
            this.labelMoveUp.Name = "labelMoveUp";
            // 
            // comboBoxMoveDown
            // 
            resources.ApplyResources(this.comboBoxMoveDown, "comboBoxMoveDown");
            this.comboBoxMoveDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMoveDown.FormattingEnabled = true;
            this.comboBoxMoveDown.Name = "comboBoxMoveDown";
            this.comboBoxMoveDown.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labelMoveDown
            // 
            resources.ApplyResources(this.labelMoveDown, "labelMoveDown");
            this.labelMoveDown.Name = "labelMoveDown";
            // 
            // comboBoxCameraLeft
            // 
            resources.ApplyResources(this.comboBoxCameraLeft, "comboBoxCameraLeft");
            this.comboBoxCameraLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCameraLeft.FormattingEnabled = true;
            this.comboBoxCameraLeft.Name = "comboBoxCameraLeft";
            this.comboBoxCameraLeft.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labelCameraLeft
            // 
            resources.ApplyResources(this.labelCameraLeft, "labelCameraLeft");
            this.labelCameraLeft.Name = "labelCameraLeft";
            // 
            // comboBoxCameraRight
            // 
            resources.ApplyResources(this.comboBoxCameraRight, "comboBoxCameraRight");
            this.comboBoxCameraRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCameraRight.FormattingEnabled = true;
            this.comboBoxCameraRight.Name = "comboBoxCameraRight";
            this.comboBoxCameraRight.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labelCameraRight
            // 
            resources.ApplyResources(this.labelCameraRight, "labelCameraRight");
            this.labelCameraRight.Name = "labelCameraRight";
            // 
            // comboBoxCameraUp
            // 
            resources.ApplyResources(this.comboBoxCameraUp, "comboBoxCameraUp");
            this.comboBoxCameraUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCameraUp.FormattingEnabled = true;
            this.comboBoxCameraUp.Name = "comboBoxCameraUp";
            this.comboBoxCameraUp.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labelCameraUp
            // 
            resources.ApplyResources(this.labelCameraUp, "labelCameraUp");
            this.labelCameraUp.Name = "labelCameraUp";
            // 
            // comboBoxCameraDown
            // 
            resources.ApplyResources(this.comboBoxCameraDown, "comboBoxCameraDown");
            this.comboBoxCameraDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCameraDown.FormattingEnabled = true;
            this.comboBoxCameraDown.Name = "comboBoxCameraDown";
            this.comboBoxCameraDown.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // labelCameraDown
            // 
            resources.ApplyResources(this.labelCameraDown, "labelCameraDown");
            this.labelCameraDown.Name = "labelCameraDown";
            // 
            // labelKeyConfig
            // 
            resources.ApplyResources(this.labelKeyConfig, "labelKeyConfig");
            this.labelKeyConfig.Name = "labelKeyConfig";
            // 
            // LaunchButton
            // 
            resources.ApplyResources(this.LaunchButton, "LaunchButton");
            this.LaunchButton.Name = "LaunchButton";
            this.LaunchButton.UseVisualStyleBackColor = true;
            this.LaunchButton.Click += new System.EventHandler(this.LaunchClick);
            // 
            // MaximizedCheck
            // 
            resources.ApplyResources(this.MaximizedCheck, "MaximizedCheck");
            this.MaximizedCheck.Name = "MaximizedCheck";
            this.MaximizedCheck.UseVisualStyleBackColor = true;
            // 
            // comboBoxBack
            // 
            resources.ApplyResources(this.comboBoxBack, "comboBoxBack");
            this.comboBoxBack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBack.FormattingEnabled = true;
            this.comboBoxBack.Name = "comboBoxBack";
            this.comboBoxBack.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // fsaaBox
            // 
            resources.ApplyResources(this.fsaaBox, "fsaaBox");
            this.fsaaBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fsaaBox.FormattingEnabled = true;
            this.fsaaBox.Name = "fsaaBox";
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.fsaaBox);
            this.Controls.Add(this.LaunchButton);
            this.Controls.Add(this.ApplyButton);
            this.Controls.Add(this.MaximizedCheck);
            this.Controls.Add(this.WindowedCheck);
            this.Controls.Add(this.labelCameraDown);
            this.Controls.Add(this.labelCameraUp);
            this.Controls.Add(this.labelCameraRight);
            this.Controls.Add(this.labelCameraLeft);
            this.Controls.Add(this.labelMoveDown);
            this.Controls.Add(this.labelMoveUp);
            this.Controls.Add(this.labelMoveRight);
            this.Controls.Add(this.labelMoveLeft);
            this.Controls.Add(this.labelPause);
            this.Controls.Add(this.labelGraffitiAction);
            this.Controls.Add(this.labelSpeedUp);
            this.Controls.Add(this.labelKeyConfig);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelJump);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBoxCameraDown);
            this.Controls.Add(this.comboBoxCameraUp);
            this.Controls.Add(this.comboBoxCameraRight);
            this.Controls.Add(this.comboBoxCameraLeft);
            this.Controls.Add(this.comboBoxMoveDown);
            this.Controls.Add(this.comboBoxMoveUp);
            this.Controls.Add(this.comboBoxMoveRight);
            this.Controls.Add(this.comboBoxMoveLeft);
            this.Controls.Add(this.comboBoxPause);
            this.Controls.Add(this.comboBoxGraffitiAction);
            this.Controls.Add(this.comboBoxSpeedUp);
            this.Controls.Add(this.comboBoxBack);
            this.Controls.Add(this.comboBoxJump);
            this.Controls.Add(this.VideoModeBox);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox VideoModeBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox WindowedCheck;
        private System.Windows.Forms.Button ApplyButton;
        private System.Windows.Forms.ComboBox comboBoxJump;
        private System.Windows.Forms.Label labelJump;
        private System.Windows.Forms.ComboBox comboBoxSpeedUp;
        private System.Windows.Forms.Label labelSpeedUp;
        private System.Windows.Forms.ComboBox comboBoxGraffitiAction;
        private System.Windows.Forms.Label labelGraffitiAction;
        private System.Windows.Forms.ComboBox comboBoxPause;
        private System.Windows.Forms.Label labelPause;
        private System.Windows.Forms.ComboBox comboBoxMoveLeft;
        private System.Windows.Forms.Label labelMoveLeft;
        private System.Windows.Forms.ComboBox comboBoxMoveRight;
        private System.Windows.Forms.Label labelMoveRight;
        private System.Windows.Forms.ComboBox comboBoxMoveUp;
        private System.Windows.Forms.Label labelMoveUp;
        private System.Windows.Forms.ComboBox comboBoxMoveDown;
        private System.Windows.Forms.Label labelMoveDown;
        private System.Windows.Forms.ComboBox comboBoxCameraLeft;
        private System.Windows.Forms.Label labelCameraLeft;
        private System.Windows.Forms.ComboBox comboBoxCameraRight;
        private System.Windows.Forms.Label labelCameraRight;
        private System.Windows.Forms.ComboBox comboBoxCameraUp;
        private System.Windows.Forms.Label labelCameraUp;
        private System.Windows.Forms.ComboBox comboBoxCameraDown;
        private System.Windows.Forms.Label labelCameraDown;
        private System.Windows.Forms.Label labelKeyConfig;
        private System.Windows.Forms.Button LaunchButton;
        private System.Windows.Forms.CheckBox MaximizedCheck;
        private System.Windows.Forms.ComboBox comboBoxBack;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox fsaaBox;
    }
}
