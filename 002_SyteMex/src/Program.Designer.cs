namespace SyteMex {
    partial class App {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.m_lblStatus = new System.Windows.Forms.Label();
            this.m_timerRun = new System.Windows.Forms.Timer(this.components);
            this.m_txtResult = new System.Windows.Forms.TextBox();
            this.m_txtArguments = new System.Windows.Forms.TextBox();
            this.m_btnExecute = new System.Windows.Forms.Button();
            this.m_gbExectue = new System.Windows.Forms.GroupBox();
            this.m_cbCommand = new System.Windows.Forms.ComboBox();
            this.m_btnClearArguments = new System.Windows.Forms.Button();
            this.m_lblComand = new System.Windows.Forms.Label();
            this.m_lblArguments = new System.Windows.Forms.Label();
            this.m_gbResult = new System.Windows.Forms.GroupBox();
            this.m_btnClearResult = new System.Windows.Forms.Button();
            this.m_gbCom = new System.Windows.Forms.GroupBox();
            this.m_btnBrowseComFileIoPath = new System.Windows.Forms.Button();
            this.m_txtComFileIoPath = new System.Windows.Forms.TextBox();
            this.m_btnConnect = new System.Windows.Forms.Button();
            this.m_rbComFileIo = new System.Windows.Forms.RadioButton();
            this.m_rbComService = new System.Windows.Forms.RadioButton();
            this.m_FolderBrowserDialogComFileIoPath = new System.Windows.Forms.FolderBrowserDialog();
            this.m_txtComFileIoExtension = new System.Windows.Forms.TextBox();
            this.m_lblComFileIoExtension = new System.Windows.Forms.Label();
            this.m_gbExectue.SuspendLayout();
            this.m_gbResult.SuspendLayout();
            this.m_gbCom.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblStatus
            // 
            this.m_lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblStatus.Location = new System.Drawing.Point(789, 54);
            this.m_lblStatus.Name = "m_lblStatus";
            this.m_lblStatus.Size = new System.Drawing.Size(104, 13);
            this.m_lblStatus.TabIndex = 5;
            this.m_lblStatus.Text = "Not Connected";
            this.m_lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_timerRun
            // 
            this.m_timerRun.Enabled = true;
            this.m_timerRun.Tick += new System.EventHandler(this.m_timerRun_Tick);
            // 
            // m_txtResult
            // 
            this.m_txtResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtResult.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtResult.Location = new System.Drawing.Point(11, 93);
            this.m_txtResult.MaxLength = 10000;
            this.m_txtResult.Multiline = true;
            this.m_txtResult.Name = "m_txtResult";
            this.m_txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_txtResult.Size = new System.Drawing.Size(464, 311);
            this.m_txtResult.TabIndex = 0;
            this.m_txtResult.TabStop = false;
            // 
            // m_txtArguments
            // 
            this.m_txtArguments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtArguments.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txtArguments.Location = new System.Drawing.Point(8, 93);
            this.m_txtArguments.MaxLength = 10000;
            this.m_txtArguments.Multiline = true;
            this.m_txtArguments.Name = "m_txtArguments";
            this.m_txtArguments.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_txtArguments.Size = new System.Drawing.Size(390, 311);
            this.m_txtArguments.TabIndex = 4;
            // 
            // m_btnExecute
            // 
            this.m_btnExecute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnExecute.Location = new System.Drawing.Point(295, 39);
            this.m_btnExecute.Name = "m_btnExecute";
            this.m_btnExecute.Size = new System.Drawing.Size(104, 33);
            this.m_btnExecute.TabIndex = 2;
            this.m_btnExecute.Text = "Execute";
            this.m_btnExecute.UseVisualStyleBackColor = true;
            this.m_btnExecute.Click += new System.EventHandler(this.m_btnExecute_Click);
            // 
            // m_gbExectue
            // 
            this.m_gbExectue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.m_gbExectue.Controls.Add(this.m_cbCommand);
            this.m_gbExectue.Controls.Add(this.m_btnClearArguments);
            this.m_gbExectue.Controls.Add(this.m_lblComand);
            this.m_gbExectue.Controls.Add(this.m_lblArguments);
            this.m_gbExectue.Controls.Add(this.m_btnExecute);
            this.m_gbExectue.Controls.Add(this.m_txtArguments);
            this.m_gbExectue.Enabled = false;
            this.m_gbExectue.Location = new System.Drawing.Point(9, 84);
            this.m_gbExectue.Name = "m_gbExectue";
            this.m_gbExectue.Size = new System.Drawing.Size(408, 442);
            this.m_gbExectue.TabIndex = 1;
            this.m_gbExectue.TabStop = false;
            this.m_gbExectue.Text = "Execute";
            // 
            // m_cbCommand
            // 
            this.m_cbCommand.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.m_cbCommand.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_cbCommand.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cbCommand.FormattingEnabled = true;
            this.m_cbCommand.Location = new System.Drawing.Point(10, 45);
            this.m_cbCommand.Name = "m_cbCommand";
            this.m_cbCommand.Size = new System.Drawing.Size(280, 19);
            this.m_cbCommand.TabIndex = 1;
            this.m_cbCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_cbCommand_KeyDown);
            // 
            // m_btnClearArguments
            // 
            this.m_btnClearArguments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnClearArguments.Location = new System.Drawing.Point(8, 413);
            this.m_btnClearArguments.Name = "m_btnClearArguments";
            this.m_btnClearArguments.Size = new System.Drawing.Size(104, 23);
            this.m_btnClearArguments.TabIndex = 5;
            this.m_btnClearArguments.Text = "Clear";
            this.m_btnClearArguments.UseVisualStyleBackColor = true;
            this.m_btnClearArguments.Click += new System.EventHandler(this.m_btnClearArguments_Click);
            // 
            // m_lblComand
            // 
            this.m_lblComand.AutoSize = true;
            this.m_lblComand.Location = new System.Drawing.Point(7, 25);
            this.m_lblComand.Name = "m_lblComand";
            this.m_lblComand.Size = new System.Drawing.Size(54, 13);
            this.m_lblComand.TabIndex = 0;
            this.m_lblComand.Text = "Command";
            // 
            // m_lblArguments
            // 
            this.m_lblArguments.AutoSize = true;
            this.m_lblArguments.Location = new System.Drawing.Point(8, 73);
            this.m_lblArguments.Name = "m_lblArguments";
            this.m_lblArguments.Size = new System.Drawing.Size(67, 13);
            this.m_lblArguments.TabIndex = 3;
            this.m_lblArguments.Text = "Argument(s)";
            // 
            // m_gbResult
            // 
            this.m_gbResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gbResult.Controls.Add(this.m_btnClearResult);
            this.m_gbResult.Controls.Add(this.m_txtResult);
            this.m_gbResult.Enabled = false;
            this.m_gbResult.Location = new System.Drawing.Point(427, 84);
            this.m_gbResult.Name = "m_gbResult";
            this.m_gbResult.Size = new System.Drawing.Size(485, 442);
            this.m_gbResult.TabIndex = 1;
            this.m_gbResult.TabStop = false;
            this.m_gbResult.Text = "Result";
            // 
            // m_btnClearResult
            // 
            this.m_btnClearResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnClearResult.Location = new System.Drawing.Point(11, 413);
            this.m_btnClearResult.Name = "m_btnClearResult";
            this.m_btnClearResult.Size = new System.Drawing.Size(104, 23);
            this.m_btnClearResult.TabIndex = 1;
            this.m_btnClearResult.Text = "Clear";
            this.m_btnClearResult.UseVisualStyleBackColor = true;
            this.m_btnClearResult.Click += new System.EventHandler(this.m_btnClearResult_Click);
            // 
            // m_gbCom
            // 
            this.m_gbCom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gbCom.Controls.Add(this.m_lblComFileIoExtension);
            this.m_gbCom.Controls.Add(this.m_txtComFileIoExtension);
            this.m_gbCom.Controls.Add(this.m_btnBrowseComFileIoPath);
            this.m_gbCom.Controls.Add(this.m_txtComFileIoPath);
            this.m_gbCom.Controls.Add(this.m_btnConnect);
            this.m_gbCom.Controls.Add(this.m_rbComFileIo);
            this.m_gbCom.Controls.Add(this.m_rbComService);
            this.m_gbCom.Controls.Add(this.m_lblStatus);
            this.m_gbCom.Location = new System.Drawing.Point(9, 5);
            this.m_gbCom.Name = "m_gbCom";
            this.m_gbCom.Size = new System.Drawing.Size(903, 76);
            this.m_gbCom.TabIndex = 0;
            this.m_gbCom.TabStop = false;
            this.m_gbCom.Text = "Communication";
            // 
            // m_btnBrowseComFileIoPath
            // 
            this.m_btnBrowseComFileIoPath.Location = new System.Drawing.Point(452, 42);
            this.m_btnBrowseComFileIoPath.Name = "m_btnBrowseComFileIoPath";
            this.m_btnBrowseComFileIoPath.Size = new System.Drawing.Size(45, 23);
            this.m_btnBrowseComFileIoPath.TabIndex = 4;
            this.m_btnBrowseComFileIoPath.Text = "...";
            this.m_btnBrowseComFileIoPath.UseVisualStyleBackColor = true;
            this.m_btnBrowseComFileIoPath.Click += new System.EventHandler(this.m_btnBrowseComFileIoPath_Click);
            // 
            // m_txtComFileIoPath
            // 
            this.m_txtComFileIoPath.Location = new System.Drawing.Point(78, 43);
            this.m_txtComFileIoPath.Name = "m_txtComFileIoPath";
            this.m_txtComFileIoPath.Size = new System.Drawing.Size(368, 21);
            this.m_txtComFileIoPath.TabIndex = 3;
            // 
            // m_btnConnect
            // 
            this.m_btnConnect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_btnConnect.Location = new System.Drawing.Point(789, 28);
            this.m_btnConnect.Name = "m_btnConnect";
            this.m_btnConnect.Size = new System.Drawing.Size(104, 23);
            this.m_btnConnect.TabIndex = 0;
            this.m_btnConnect.Text = "Connect";
            this.m_btnConnect.UseVisualStyleBackColor = true;
            this.m_btnConnect.Click += new System.EventHandler(this.m_btnConnect_Click);
            // 
            // m_rbComFileIo
            // 
            this.m_rbComFileIo.AutoSize = true;
            this.m_rbComFileIo.Location = new System.Drawing.Point(11, 44);
            this.m_rbComFileIo.Name = "m_rbComFileIo";
            this.m_rbComFileIo.Size = new System.Drawing.Size(60, 17);
            this.m_rbComFileIo.TabIndex = 2;
            this.m_rbComFileIo.Text = "File I/O";
            this.m_rbComFileIo.UseVisualStyleBackColor = true;
            // 
            // m_rbComService
            // 
            this.m_rbComService.AutoSize = true;
            this.m_rbComService.Checked = true;
            this.m_rbComService.Location = new System.Drawing.Point(11, 21);
            this.m_rbComService.Name = "m_rbComService";
            this.m_rbComService.Size = new System.Drawing.Size(108, 17);
            this.m_rbComService.TabIndex = 1;
            this.m_rbComService.TabStop = true;
            this.m_rbComService.Text = "Service Interface";
            this.m_rbComService.UseVisualStyleBackColor = true;
            // 
            // m_txtComFileIoExtension
            // 
            this.m_txtComFileIoExtension.Location = new System.Drawing.Point(503, 43);
            this.m_txtComFileIoExtension.Name = "m_txtComFileIoExtension";
            this.m_txtComFileIoExtension.Size = new System.Drawing.Size(101, 21);
            this.m_txtComFileIoExtension.TabIndex = 6;
            // 
            // m_lblComFileIoExtension
            // 
            this.m_lblComFileIoExtension.AutoSize = true;
            this.m_lblComFileIoExtension.Location = new System.Drawing.Point(501, 26);
            this.m_lblComFileIoExtension.Name = "m_lblComFileIoExtension";
            this.m_lblComFileIoExtension.Size = new System.Drawing.Size(103, 13);
            this.m_lblComFileIoExtension.TabIndex = 7;
            this.m_lblComFileIoExtension.Text = "Extension (optional)";
            // 
            // App
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(922, 538);
            this.Controls.Add(this.m_gbCom);
            this.Controls.Add(this.m_gbResult);
            this.Controls.Add(this.m_gbExectue);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimumSize = new System.Drawing.Size(701, 382);
            this.Name = "App";
            this.Text = "EST1280-05 - SydedorMotion Remote Control";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.App_FormClosing);
            this.Load += new System.EventHandler(this.App_Load);
            this.m_gbExectue.ResumeLayout(false);
            this.m_gbExectue.PerformLayout();
            this.m_gbResult.ResumeLayout(false);
            this.m_gbResult.PerformLayout();
            this.m_gbCom.ResumeLayout(false);
            this.m_gbCom.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
