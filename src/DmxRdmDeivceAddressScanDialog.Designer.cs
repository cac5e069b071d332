namespace SmartKeyTool
{
    partial class DmxRdmDeivceAddressScanDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.deviceGridView = new System.Windows.Forms.DataGridView();
            this.uidColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.versionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.personalityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dmxAddressCBText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.footprintColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.identifyColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.resultColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoAddressCheckBox = new System.Windows.Forms.CheckBox();
            this.searchButton = new System.Windows.Forms.Button();
            this.setAddressButton = new System.Windows.Forms.Button();
            this.progressLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.deviceGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // deviceGridView
            // 
            this.deviceGridView.AllowUserToAddRows = false;
            this.deviceGridView.AllowUserToDeleteRows = false;
            this.deviceGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.deviceGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.uidColumn,
            this.labelColumn,
            this.versionColumn,
            this.personalityColumn,
            this.dmxAddressCBText,
            this.footprintColumn,
            this.identifyColumn,
            this.resultColumn});
            this.deviceGridView.Location = new System.Drawing.Point(12, 48);
            this.deviceGridView.Name = "deviceGridView";
            this.deviceGridView.RowHeadersVisible = false;
            this.deviceGridView.RowTemplate.Height = 23;
            this.deviceGridView.Size = new System.Drawing.Size(660, 330);
            this.deviceGridView.TabIndex = 3;
            this.deviceGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.deviceGridView_CellContentClick);
            // 
            // uidColumn
            // 
            this.uidColumn.HeaderText = "UID";
            this.uidColumn.Name = "uidColumn";
            this.uidColumn.ReadOnly = true;
            this.uidColumn.Width = 110;
            // 
            // labelColumn
            // 
            this.labelColumn.HeaderText = "Label";
            this.labelColumn.Name = "labelColumn";
            this.labelColumn.ReadOnly = true;
            this.labelColumn.Width = 120;
            // 
            // versionColumn
            // 
            this.versionColumn.HeaderText = "Version";
            this.versionColumn.Name = "versionColumn";
            this.versionColumn.ReadOnly = true;
            this.versionColumn.Width = 70;
            // 
            // personalityColumn
            // 
            this.personalityColumn.HeaderText = "Personality";
            this.personalityColumn.Name = "personalityColumn";
            this.personalityColumn.ReadOnly = true;
            this.personalityColumn.Width = 80;
            // 
            // dmxAddressCBText
            // 
            this.dmxAddressCBText.HeaderText = "DMX Address";
            this.dmxAddressCBText.Name = "dmxAddressCBText";
            this.dmxAddressCBText.Width = 90;
            // 
            // footprintColumn
            // 
            this.footprintColumn.HeaderText = "Footprint";
            this.footprintColumn.Name = "footprintColumn";
            this.footprintColumn.ReadOnly = true;
            this.footprintColumn.Width = 70;
            // 
            // identifyColumn
            // 
            this.identifyColumn.HeaderText = "Identify";
            this.identifyColumn.Name = "identifyColumn";
            this.identifyColumn.Width = 55;
            // 
            // resultColumn
            // 
            this.resultColumn.HeaderText = "Result";
            this.resultColumn.Name = "resultColumn";
            this.resultColumn.ReadOnly = true;
            this.resultColumn.Width = 60;
            // 
            // autoAddressCheckBox
            // 
            this.autoAddressCheckBox.AutoSize = true;
            this.autoAddressCheckBox.Location = new System.Drawing.Point(12, 17);
            this.autoAddressCheckBox.Name = "autoAddressCheckBox";
            this.autoAddressCheckBox.Size = new System.Drawing.Size(96, 16);
            this.autoAddressCheckBox.TabIndex = 0;
            this.autoAddressCheckBox.Text = "Auto Address";
            this.autoAddressCheckBox.UseVisualStyleBackColor = true;
            // 
            // searchButton
            // 
            this.searchButton.Location = new System.Drawing.Point(130, 11);
            this.searchButton.Name = "searchButton";
            this.searchButton.Size = new System.Drawing.Size(90, 28);
            this.searchButton.TabIndex = 1;
            this.searchButton.Text = "Search";
            this.searchButton.UseVisualStyleBackColor = true;
            this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
            // 
            // setAddressButton
            // 
            this.setAddressButton.Location = new System.Drawing.Point(230, 11);
            this.setAddressButton.Name = "setAddressButton";
            this.setAddressButton.Size = new System.Drawing.Size(100, 28);
            this.setAddressButton.TabIndex = 2;
            this.setAddressButton.Text = "Set Address";
            this.setAddressButton.UseVisualStyleBackColor = true;
            this.setAddressButton.Click += new System.EventHandler(this.setAddressButton_Click);
            // 
            // progressLabel
            // 
            this.progressLabel.AutoSize = true;
            this.progressLabel.Location = new System.Drawing.Point(345, 19);
            this.progressLabel.Name = "progressLabel";
            this.progressLabel.Size = new System.Drawing.Size(0, 12);
            this.progressLabel.TabIndex = 4;
            // 
            // DmxRdmDeivceAddressScanDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 390);
            this.Controls.Add(this.progressLabel);
            this.Controls.Add(this.setAddressButton);
            this.Controls.Add(this.searchButton);
            this.Controls.Add(this.autoAddressCheckBox);
            this.Controls.Add(this.deviceGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DmxRdmDeivceAddressScanDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RDM Device Scan";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClosingEventHandle);
            ((System.ComponentModel.ISupportInitialize)(this.deviceGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView deviceGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn uidColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn labelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn versionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn personalityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dmxAddressCBText;
        private System.Windows.Forms.DataGridViewTextBoxColumn footprintColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn identifyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn resultColumn;
        private System.Windows.Forms.CheckBox autoAddressCheckBox;
        private System.Windows.Forms.Button searchButton;
        private System.Windows.Forms.Button setAddressButton;
        private System.Windows.Forms.Label progressLabel;
    }
}
