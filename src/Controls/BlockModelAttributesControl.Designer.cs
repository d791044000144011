namespace Evveto.SharedComponents.Applications.BlockModelConverter.Controls
{
    partial class BlockModelAttributesControl
    {
        private System.Windows.Forms.DataGridView attributesGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionCoumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn defaultColumn;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Creates and lays out the child controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlockModelAttributesControl));
            this.attributesGrid = new System.Windows.Forms.DataGridView();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionCoumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.defaultColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.attributesGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // attributesGrid
            // 
            this.attributesGrid.AllowUserToAddRows = false;
            this.attributesGrid.AllowUserToDeleteRows = false;
            this.attributesGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.attributesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.attributesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.descriptionCoumn,
            this.typeColumn,
            this.defaultColumn});
            resources.ApplyResources(this.attributesGrid, "attributesGrid");
            this.attributesGrid.Name = "attributesGrid";
            this.attributesGrid.ReadOnly = true;
            this.attributesGrid.RowHeadersVisible = false;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            // 
            // descriptionCoumn
            // 
            this.descriptionCoumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.descriptionCoumn, "descriptionCoumn");
            this.descriptionCoumn.Name = "descriptionCoumn";
            this.descriptionCoumn.ReadOnly = true;
            // 
            // typeColumn
            // 
            this.typeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.typeColumn, "typeColumn");
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.ReadOnly = true;
            this.typeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // defaultColumn
            // 
            this.defaultColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.defaultColumn, "defaultColumn");
            this.defaultColumn.Name = "defaultColumn";
            this.defaultColumn.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.attributesGrid);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // BlockModelAttributesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "BlockModelAttributesControl";
            ((System.ComponentModel.ISupportInitialize)(this.attributesGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
