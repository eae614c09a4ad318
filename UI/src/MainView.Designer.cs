namespace UI
{
    partial class MainView
    {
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

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.buttonFile = new System.Windows.Forms.Button();
            this.buttonINP = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.textInfo = new System.Windows.Forms.TextBox();
            this.buttonOptions = new System.Windows.Forms.Button();
            this.panelOptions = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.ledQ = new bLib.Controls.LED();
            this.controlKeys = new UI.ControlKeys();
            this.keypad = new UI.Keypad();
            this.hexDisplay = new bLib.Controls.HexDisplay();
            this.panelOptions.SuspendLayout();
            this.SuspendLayout();
            //  [buttonFile] Properties
            this.buttonFile.BackColor = System.Drawing.Color.SlateGray;
            this.buttonFile.ForeColor = System.Drawing.Color.White;
            this.buttonFile.Location = new System.Drawing.Point(3, 212);
            this.buttonFile.Name = "buttonFile";
            this.buttonFile.Size = new System.Drawing.Size(41, 36);
            this.buttonFile.TabIndex = 1;
            this.buttonFile.Text = "File...";
            this.buttonFile.UseVisualStyleBackColor = false;
            this.buttonFile.Click += new System.EventHandler(this.File_Click);
            //  [buttonINP] Properties
            this.buttonINP.BackColor = System.Drawing.Color.ForestGreen;
            this.buttonINP.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonINP.ForeColor = System.Drawing.Color.White;
            this.buttonINP.Location = new System.Drawing.Point(121, 212);
            this.buttonINP.Name = "buttonINP";
            this.buttonINP.Size = new System.Drawing.Size(36, 36);
            this.buttonINP.TabIndex = 6;
            this.buttonINP.Text = "I";
            this.buttonINP.UseVisualStyleBackColor = false;
            this.buttonINP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonINP_MouseDown);
            this.buttonINP.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonINP_MouseUp);
            //  [openFileDialog] Properties
            this.openFileDialog.Filter = "Intel hex files|*.hex|List files|*.lst|Text files|*.txt|All files|*.*";
            //  [textInfo] Properties
            this.textInfo.BackColor = System.Drawing.Color.Black;
            this.textInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textInfo.ForeColor = System.Drawing.Color.DodgerBlue;
            this.textInfo.Location = new System.Drawing.Point(39, 12);
            this.textInfo.Name = "textInfo";
            this.textInfo.ReadOnly = true;
            this.textInfo.Size = new System.Drawing.Size(86, 27);
            this.textInfo.TabIndex = 7;
            this.textInfo.Text = "RESET";
            this.textInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //  [buttonOptions] Properties
            this.buttonOptions.BackColor = System.Drawing.Color.SlateGray;
            this.buttonOptions.Enabled = false;
            this.buttonOptions.ForeColor = System.Drawing.Color.White;
            this.buttonOptions.Location = new System.Drawing.Point(52, 212);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.Size = new System.Drawing.Size(63, 36);
            this.buttonOptions.TabIndex = 8;
            this.buttonOptions.Text = "Options...";
            this.buttonOptions.UseVisualStyleBackColor = false;
            this.buttonOptions.Visible = false;
            this.buttonOptions.Click += new System.EventHandler(this.buttonOptions_Click);
            //  [panelOptions] Properties
            this.panelOptions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelOptions.Controls.Add(this.buttonOK);
            this.panelOptions.Location = new System.Drawing.Point(162, 11);
            this.panelOptions.Name = "panelOptions";
            this.panelOptions.Size = new System.Drawing.Size(169, 239);
            this.panelOptions.TabIndex = 9;
            this.panelOptions.Visible = false;
            //  [buttonOK] Properties
            this.buttonOK.Location = new System.Drawing.Point(127, 205);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(36, 28);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            //  [ledQ]
            this.ledQ.Active = false;
            this.ledQ.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ledQ.Location = new System.Drawing.Point(69, 116);
            this.ledQ.Name = "ledQ";
            this.ledQ.Size = new System.Drawing.Size(24, 24);
            this.ledQ.TabIndex = 5;
            this.ledQ.Text = "led1";
            //  [controlKeys]
            this.controlKeys.BackColor = System.Drawing.Color.Gray;
            this.controlKeys.Location = new System.Drawing.Point(163, 12);
            this.controlKeys.Name = "controlKeys";
            this.controlKeys.Size = new System.Drawing.Size(168, 69);
            this.controlKeys.TabIndex = 4;
            //  [keypad]
            this.keypad.BackColor = System.Drawing.Color.Gray;
            this.keypad.Location = new System.Drawing.Point(163, 82);
            this.keypad.Name = "keypad";
            this.keypad.Size = new System.Drawing.Size(168, 168);
            this.keypad.TabIndex = 3;
            //  [hexDisplay]
            this.hexDisplay.BackColor = System.Drawing.Color.Transparent;
            this.hexDisplay.Characters = 2;
            this.hexDisplay.DisplayBackColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.hexDisplay.DisplayForeColor = System.Drawing.Color.DodgerBlue;
            this.hexDisplay.Height = 67;
            this.hexDisplay.IsPaintingOnSeparateThread = true;
            this.hexDisplay.Location = new System.Drawing.Point(39, 43);
            this.hexDisplay.Name = "hexDisplay";
            this.hexDisplay.Size = new System.Drawing.Size(86, 67);
            this.hexDisplay.TabIndex = 2;
            this.hexDisplay.Text = "00";
            this.hexDisplay.Width = 86;
            //  [MainView] Properties
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PowderBlue;
            this.ClientSize = new System.Drawing.Size(341, 252);
            this.Controls.Add(this.panelOptions);
            this.Controls.Add(this.buttonOptions);
            this.Controls.Add(this.textInfo);
            this.Controls.Add(this.buttonINP);
            this.Controls.Add(this.ledQ);
            this.Controls.Add(this.controlKeys);
            this.Controls.Add(this.keypad);
            this.Controls.Add(this.hexDisplay);
            this.Controls.Add(this.buttonFile);
            this.Name = "MainView";
            this.Text = "Membership Card Control Panel";
            this.panelOptions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonFile;
        private bLib.Controls.HexDisplay hexDisplay;
        private UI.Keypad keypad;
        private UI.ControlKeys controlKeys;
        private bLib.Controls.LED ledQ;
        private System.Windows.Forms.Button buttonINP;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.TextBox textInfo;
        private System.Windows.Forms.Button buttonOptions;
        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.Button buttonOK;
    }
}
