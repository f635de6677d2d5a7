namespace Exr.Creator.Launcher.View
{
    partial class LauncherView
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
            this.webInstallPanel = new System.Windows.Forms.Panel();
            this.installWithoutSqlRadioButton = new System.Windows.Forms.RadioButton();
            this.installWithSqlRadioButton = new System.Windows.Forms.RadioButton();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.installPictureBox = new System.Windows.Forms.PictureBox();
            this.aboutEXRPictureBox = new System.Windows.Forms.PictureBox();
            this.exitPictureBox = new System.Windows.Forms.PictureBox();
            this.aboutQUARITOPictureBox = new System.Windows.Forms.PictureBox();
            this.aboutTALNELIOPictureBox = new System.Windows.Forms.PictureBox();
            this.helpPictureBox = new System.Windows.Forms.PictureBox();
            this.sqlServerHintLabel = new System.Windows.Forms.Label();
            this.webInstallPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.installPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aboutEXRPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exitPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aboutQUARITOPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aboutTALNELIOPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // webInstallPanel
            // 
            this.webInstallPanel.AutoSize = true;
            this.webInstallPanel.Controls.Add(this.installWithoutSqlRadioButton);
            this.webInstallPanel.Controls.Add(this.installWithSqlRadioButton);
            this.webInstallPanel.Location = new System.Drawing.Point(190, 207);
            this.webInstallPanel.Name = "webInstallPanel";
            this.webInstallPanel.Size = new System.Drawing.Size(290, 55);
            this.webInstallPanel.TabIndex = 5;
            // 
            // installWithoutSqlRadioButton
            // 
            this.installWithoutSqlRadioButton.AutoSize = true;
            this.installWithoutSqlRadioButton.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(238)));
            this.installWithoutSqlRadioButton.Location = new System.Drawing.Point(3, 29);
            this.installWithoutSqlRadioButton.Name = "installWithoutSqlRadioButton";
            this.installWithoutSqlRadioButton.Size = new System.Drawing.Size(284, 23);
            this.installWithoutSqlRadioButton.TabIndex = 1;
            this.installWithoutSqlRadioButton.Text = "Na kolejnym komputerze bez bazy danych";
            this.installWithoutSqlRadioButton.UseVisualStyleBackColor = true;
            // 
            // installWithSqlRadioButton
            // 
            this.installWithSqlRadioButton.AutoSize = true;
            this.installWithSqlRadioButton.Checked = true;
            this.installWithSqlRadioButton.Font = new System.Drawing.Font("Times New Roman", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.installWithSqlRadioButton.Location = new System.Drawing.Point(3, 3);
            this.installWithSqlRadioButton.Name = "installWithSqlRadioButton";
            this.installWithSqlRadioButton.Size = new System.Drawing.Size(278, 23);
            this.installWithSqlRadioButton.TabIndex = 0;
            this.installWithSqlRadioButton.TabStop = true;
            this.installWithSqlRadioButton.Text = "Na pierwszym komputerze z bazą danych";
            this.installWithSqlRadioButton.UseVisualStyleBackColor = true;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.Image = global::Exr.Creator.Launcher.Properties.Resources.Background;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(700, 600);
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // installPictureBox
            // 
            this.installPictureBox.Image = global::Exr.Creator.Launcher.Properties.Resources.InstallButton;
            this.installPictureBox.Location = new System.Drawing.Point(83, 403);
            this.installPictureBox.Name = "installPictureBox";
            this.installPictureBox.Size = new System.Drawing.Size(130, 41);
            this.installPictureBox.TabIndex = 6;
            this.installPictureBox.TabStop = false;
            // 
            // aboutEXRPictureBox
            // 
            this.aboutEXRPictureBox.Image = global::Exr.Creator.Launcher.Properties.Resources.AboutEXRButton;
            this.aboutEXRPictureBox.Location = new System.Drawing.Point(231, 403);
            this.aboutEXRPictureBox.Name = "aboutEXRPictureBox";
            this.aboutEXRPictureBox.Size = new System.Drawing.Size(233, 41);
            this.aboutEXRPictureBox.TabIndex = 7;
            this.aboutEXRPictureBox.TabStop = false;
            // 
            // exitPictureBox
            // 
            this.exitPictureBox.Image = global::Exr.Creator.Launcher.Properties.Resources.ExitButton;
            this.exitPictureBox.Location = new System.Drawing.Point(482, 403);
            this.exitPictureBox.Name = "exitPictureBox";
            this.exitPictureBox.Size = new System.Drawing.Size(130, 41);
            this.exitPictureBox.TabIndex = 8;
            this.exitPictureBox.TabStop = false;
            // 
            // aboutQUARITOPictureBox
            // 
            this.aboutQUARITOPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.aboutQUARITOPictureBox.Image = global::Exr.Creator.Launcher.Properties.Resources.AboutQUARITOButton;
            this.aboutQUARITOPictureBox.Location = new System.Drawing.Point(334, 496);
            this.aboutQUARITOPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.aboutQUARITOPictureBox.Name = "aboutQUARITOPictureBox";
            this.aboutQUARITOPictureBox.Size = new System.Drawing.Size(230, 14);
            this.aboutQUARITOPictureBox.TabIndex = 9;
            this.aboutQUARITOPictureBox.TabStop = false;
            // 
            // aboutTALNELIOPictureBox
            // 
            this.aboutTALNELIOPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.aboutTALNELIOPictureBox.Image = global::Exr.Creator.Launcher.Properties.Resources.AboutTALNELIOButton;
            this.aboutTALNELIOPictureBox.Location = new System.Drawing.Point(128, 496);
            this.aboutTALNELIOPictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.aboutTALNELIOPictureBox.Name = "aboutTALNELIOPictureBox";
            this.aboutTALNELIOPictureBox.Size = new System.Drawing.Size(205, 14);
            this.aboutTALNELIOPictureBox.TabIndex = 10;
            this.aboutTALNELIOPictureBox.TabStop = false;
            // 
            // helpPictureBox
            // 
            this.helpPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.helpPictureBox.Image = global::Exr.Creator.Launcher.Properties.Resources.HelpIcon;
            this.helpPictureBox.Location = new System.Drawing.Point(600, 161);
            this.helpPictureBox.Name = "helpPictureBox";
            this.helpPictureBox.Size = new System.Drawing.Size(24, 23);
            this.helpPictureBox.TabIndex = 11;
            this.helpPictureBox.TabStop = false;
            // 
            // sqlServerHintLabel
            // 
            this.sqlServerHintLabel.AutoSize = true;
            this.sqlServerHintLabel.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.sqlServerHintLabel.Location = new System.Drawing.Point(212, 275);
            this.sqlServerHintLabel.Name = "sqlServerHintLabel";
            this.sqlServerHintLabel.Size = new System.Drawing.Size(327, 15);
            this.sqlServerHintLabel.TabIndex = 12;
            this.sqlServerHintLabel.Text = "Baza danych MS SQL Server zainstalowana. Wybierz drugą opcję.";
            // 
            // LauncherView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(700, 600);
            this.Controls.Add(this.sqlServerHintLabel);
            this.Controls.Add(this.helpPictureBox);
            this.Controls.Add(this.aboutTALNELIOPictureBox);
            this.Controls.Add(this.aboutQUARITOPictureBox);
            this.Controls.Add(this.exitPictureBox);
            this.Controls.Add(this.aboutEXRPictureBox);
            this.Controls.Add(this.installPictureBox);
            this.Controls.Add(this.webInstallPanel);
            this.Controls.Add(this.pictureBox);
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LauncherView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Instalator aplikacji EXR ";
            this.webInstallPanel.ResumeLayout(false);
            this.webInstallPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.installPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aboutEXRPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exitPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aboutQUARITOPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aboutTALNELIOPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Panel webInstallPanel;
        private System.Windows.Forms.RadioButton installWithoutSqlRadioButton;
        private System.Windows.Forms.RadioButton installWithSqlRadioButton;
        private System.Windows.Forms.PictureBox installPictureBox;
        private System.Windows.Forms.PictureBox aboutEXRPictureBox;
        private System.Windows.Forms.PictureBox exitPictureBox;
        private System.Windows.Forms.PictureBox aboutQUARITOPictureBox;
        private System.Windows.Forms.PictureBox aboutTALNELIOPictureBox;
        private System.Windows.Forms.PictureBox helpPictureBox;
        private System.Windows.Forms.Label sqlServerHintLabel;
    }
}
