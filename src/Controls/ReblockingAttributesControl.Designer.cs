namespace Evveto.SharedComponents.Applications.BlockModelConverter.Controls
{
    partial class ReblockingAttributesControl
    {
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel selectAllDataGridItemsPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button selectAllDataGridItemsButton;
        private System.Windows.Forms.Button deselectAllDataGridItemsButton;
        private System.Windows.Forms.Label reblockingHintLabel;
        private System.Windows.Forms.DataGridView attributesDataGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn includeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn defaultValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn replacementValueColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn calculationMethodColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn weightByColumn;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle nameCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle typeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultValueCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle replacementValueCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle calculationMethodCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle weightByCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReblockingAttributesControl));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.attributesDataGrid = new System.Windows.Forms.DataGridView();
            this.includeColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.defaultValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.replacementValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.calculationMethodColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.weightByColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.selectAllDataGridItemsPanel = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.selectAllDataGridItemsButton = new System.Windows.Forms.Button();
            this.deselectAllDataGridItemsButton = new System.Windows.Forms.Button();
            this.reblockingHintLabel = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.attributesDataGrid)).BeginInit();
            this.selectAllDataGridItemsPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.panel1);
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Name = "mainPanel";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.attributesDataGrid);
            this.panel1.Controls.Add(this.selectAllDataGridItemsPanel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // attributesDataGrid
            // 
            this.attributesDataGrid.AllowUserToAddRows = false;
            this.attributesDataGrid.AllowUserToDeleteRows = false;
            this.attributesDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.attributesDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.attributesDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.attributesDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.includeColumn,
            this.nameColumn,
            this.typeColumn,
            this.defaultValueColumn,
            this.replacementValueColumn,
            this.calculationMethodColumn,
            this.weightByColumn});
            resources.ApplyResources(this.attributesDataGrid, "attributesDataGrid");
            this.attributesDataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.attributesDataGrid.Name = "attributesDataGrid";
            this.attributesDataGrid.RowHeadersVisible = false;
            this.attributesDataGrid.CurrentCellDirtyStateChanged += new System.EventHandler(this.AttributesDataGridCurrentCellDirtyStateChanged);
            this.attributesDataGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.AttributesDataGridDataError);
            this.attributesDataGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.AttributesDataGridEditingControlShowing);
            // 
            // includeColumn
            // 
            this.includeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.includeColumn.FillWeight = 76.14214F;
            resources.ApplyResources(this.includeColumn, "includeColumn");
            this.includeColumn.Name = "includeColumn";
            this.includeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // nameColumn
            // 
            nameCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            this.nameColumn.DefaultCellStyle = nameCellStyle;
            this.nameColumn.FillWeight = 105.9645F;
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            this.nameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // typeColumn
            // 
            this.typeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            typeCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            this.typeColumn.DefaultCellStyle = typeCellStyle;
            this.typeColumn.FillWeight = 105.9645F;
            resources.ApplyResources(this.typeColumn, "typeColumn");
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.ReadOnly = true;
            // 
            // defaultValueColumn
            // 
            defaultValueCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            defaultValueCellStyle.Format = "N6";
            defaultValueCellStyle.NullValue = null;
            this.defaultValueColumn.DefaultCellStyle = defaultValueCellStyle;
            this.defaultValueColumn.FillWeight = 105.9645F;
            resources.ApplyResources(this.defaultValueColumn, "defaultValueColumn");
            this.defaultValueColumn.Name = "defaultValueColumn";
            this.defaultValueColumn.ReadOnly = true;
            // 
            // replacementValueColumn
            // 
            replacementValueCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            replacementValueCellStyle.Format = "N6";
            replacementValueCellStyle.NullValue = null;
            this.replacementValueColumn.DefaultCellStyle = replacementValueCellStyle;
            this.replacementValueColumn.FillWeight = 105.9645F;
            resources.ApplyResources(this.replacementValueColumn, "replacementValueColumn");
            this.replacementValueColumn.Name = "replacementValueColumn";
            this.replacementValueColumn.ReadOnly = true;
            // 
            // calculationMethodColumn
            // 
            calculationMethodCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            this.calculationMethodColumn.DefaultCellStyle = calculationMethodCellStyle;
            this.calculationMethodColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.calculationMethodColumn, "calculationMethodColumn");
            this.calculationMethodColumn.Name = "calculationMethodColumn";
            this.calculationMethodColumn.ReadOnly = true;
            this.calculationMethodColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.calculationMethodColumn.Sorted = true;
            // 
            // weightByColumn
            // 
            weightByCellStyle.BackColor = System.Drawing.Color.Gainsboro;
            this.weightByColumn.DefaultCellStyle = weightByCellStyle;
            this.weightByColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.weightByColumn, "weightByColumn");
            this.weightByColumn.Name = "weightByColumn";
            this.weightByColumn.ReadOnly = true;
            this.weightByColumn.Sorted = true;
            // 
            // selectAllDataGridItemsPanel
            // 
            this.selectAllDataGridItemsPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.selectAllDataGridItemsPanel.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.selectAllDataGridItemsPanel, "selectAllDataGridItemsPanel");
            this.selectAllDataGridItemsPanel.Name = "selectAllDataGridItemsPanel";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.selectAllDataGridItemsButton);
            this.flowLayoutPanel1.Controls.Add(this.deselectAllDataGridItemsButton);
            this.flowLayoutPanel1.Controls.Add(this.reblockingHintLabel);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // selectAllDataGridItemsButton
            // 
            resources.ApplyResources(this.selectAllDataGridItemsButton, "selectAllDataGridItemsButton");
            this.selectAllDataGridItemsButton.Name = "selectAllDataGridItemsButton";
            this.selectAllDataGridItemsButton.UseVisualStyleBackColor = true;
            this.selectAllDataGridItemsButton.Click += new System.EventHandler(this.SelectAllDataGridItemsButtonClick);
            // 
            // deselectAllDataGridItemsButton
            // 
            resources.ApplyResources(this.deselectAllDataGridItemsButton, "deselectAllDataGridItemsButton");
            this.deselectAllDataGridItemsButton.Name = "deselectAllDataGridItemsButton";
            this.deselectAllDataGridItemsButton.UseVisualStyleBackColor = true;
            this.deselectAllDataGridItemsButton.Click += new System.EventHandler(this.DeselectAllDataGridItemsButtonClick);
            // 
            // reblockingHintLabel
            // 
            resources.ApplyResources(this.reblockingHintLabel, "reblockingHintLabel");
            this.reblockingHintLabel.ForeColor = System.Drawing.Color.White;
            this.reblockingHintLabel.Name = "reblockingHintLabel";
            // 
            // ReblockingAttributesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Name = "ReblockingAttributesControl";
            this.mainPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.attributesDataGrid)).EndInit();
            this.selectAllDataGridItemsPanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
