using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Evveto.SharedComponents.Applications.BlockModelConverter.Controls
{
    partial class BlockModelPropertiesControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TextBox txtBoxRotationZ;
        private System.Windows.Forms.TextBox txtBoxRotationY;
        private System.Windows.Forms.TextBox txtBoxRotationX;
        private System.Windows.Forms.TextBox txtBoxBlockSizeZ;
        private System.Windows.Forms.TextBox txtBoxBlockSizeY;
        private System.Windows.Forms.TextBox txtBoxBlockSizeX;
        private System.Windows.Forms.TextBox txtBoxBlockCountZ;
        private System.Windows.Forms.TextBox txtBoxBlockCountY;
        private System.Windows.Forms.TextBox txtBoxBlockCountX;
        private System.Windows.Forms.TextBox txtBoxUpperZ;
        private System.Windows.Forms.TextBox txtBoxUpperY;
        private System.Windows.Forms.TextBox txtBoxUpperX;
        private System.Windows.Forms.TextBox txtBoxLowerZ;
        private System.Windows.Forms.TextBox txtBoxLowerX;
        private System.Windows.Forms.TextBox txtBoxLowerY;
        private System.Windows.Forms.TextBox txtBoxRotationPointZ;
        private System.Windows.Forms.TextBox txtBoxRotationPointY;
        private System.Windows.Forms.TextBox txtBoxRotationPointX;
        private System.Windows.Forms.Label zLabel;
        private System.Windows.Forms.Label yLabel;
        private System.Windows.Forms.Label xLabel;
        private System.Windows.Forms.TextBox txtBoxTotalBlockCount;
        private System.Windows.Forms.Label rotationLabel;
        private System.Windows.Forms.Label blockSizeLabel;
        private System.Windows.Forms.Label blockCountLabel;
        private System.Windows.Forms.Label upperLabel;
        private System.Windows.Forms.Label lowerLabel;
        private System.Windows.Forms.Label rotationPointLabel;
        private System.Windows.Forms.TextBox txtBoxDescription;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox txtBoxName;
        private System.Windows.Forms.CheckBox chkBoxRegular;
        private System.Windows.Forms.Panel separatorPanel1;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BlockModelPropertiesControl));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            nameLabel = new System.Windows.Forms.Label();
            txtBoxName = new System.Windows.Forms.TextBox();
            descriptionLabel = new System.Windows.Forms.Label();
            txtBoxDescription = new System.Windows.Forms.TextBox();
            totalBlockCountLabel = new System.Windows.Forms.Label();
            txtBoxTotalBlockCount = new System.Windows.Forms.TextBox();
            chkBoxRegular = new System.Windows.Forms.CheckBox();
            xLabel = new System.Windows.Forms.Label();
            yLabel = new System.Windows.Forms.Label();
            zLabel = new System.Windows.Forms.Label();
            lowerLabel = new System.Windows.Forms.Label();
            txtBoxLowerX = new System.Windows.Forms.TextBox();
            txtBoxLowerY = new System.Windows.Forms.TextBox();
            txtBoxLowerZ = new System.Windows.Forms.TextBox();
            upperLabel = new System.Windows.Forms.Label();
            txtBoxUpperX = new System.Windows.Forms.TextBox();
            txtBoxUpperY = new System.Windows.Forms.TextBox();
            txtBoxUpperZ = new System.Windows.Forms.TextBox();
            blockSizeLabel = new System.Windows.Forms.Label();
            txtBoxBlockSizeX = new System.Windows.Forms.TextBox();
            txtBoxBlockSizeY = new System.Windows.Forms.TextBox();
            txtBoxBlockSizeZ = new System.Windows.Forms.TextBox();
            blockCountLabel = new System.Windows.Forms.Label();
            txtBoxBlockCountX = new System.Windows.Forms.TextBox();
            txtBoxBlockCountY = new System.Windows.Forms.TextBox();
            txtBoxBlockCountZ = new System.Windows.Forms.TextBox();
            separatorPanel1 = new System.Windows.Forms.Panel();
            rotationPointLabel = new System.Windows.Forms.Label();
            txtBoxRotationPointX = new System.Windows.Forms.TextBox();
            txtBoxRotationPointY = new System.Windows.Forms.TextBox();
            txtBoxRotationPointZ = new System.Windows.Forms.TextBox();
            rotationLabel = new System.Windows.Forms.Label();
            txtBoxRotationX = new System.Windows.Forms.TextBox();
            txtBoxRotationY = new System.Windows.Forms.TextBox();
            txtBoxRotationZ = new System.Windows.Forms.TextBox();
            regularGridLabel = new System.Windows.Forms.Label();
            userBlockCountLabel = new System.Windows.Forms.Label();
            txtBoxUserBlockCount = new System.Windows.Forms.TextBox();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(nameLabel, 0, 0);
            tableLayoutPanel1.Controls.Add(txtBoxName, 1, 0);
            tableLayoutPanel1.Controls.Add(descriptionLabel, 0, 1);
            tableLayoutPanel1.Controls.Add(txtBoxDescription, 1, 1);
            tableLayoutPanel1.Controls.Add(totalBlockCountLabel, 0, 4);
            tableLayoutPanel1.Controls.Add(txtBoxTotalBlockCount, 1, 4);
            tableLayoutPanel1.Controls.Add(chkBoxRegular, 1, 6);
            tableLayoutPanel1.Controls.Add(xLabel, 3, 0);
            tableLayoutPanel1.Controls.Add(yLabel, 4, 0);
            tableLayoutPanel1.Controls.Add(zLabel, 5, 0);
            tableLayoutPanel1.Controls.Add(lowerLabel, 2, 1);
            tableLayoutPanel1.Controls.Add(txtBoxLowerX, 3, 1);
            tableLayoutPanel1.Controls.Add(txtBoxLowerY, 4, 1);
            tableLayoutPanel1.Controls.Add(txtBoxLowerZ, 5, 1);
            tableLayoutPanel1.Controls.Add(upperLabel, 2, 2);
            tableLayoutPanel1.Controls.Add(txtBoxUpperX, 3, 2);
            tableLayoutPanel1.Controls.Add(txtBoxUpperY, 4, 2);
            tableLayoutPanel1.Controls.Add(txtBoxUpperZ, 5, 2);
            tableLayoutPanel1.Controls.Add(blockSizeLabel, 2, 3);
            tableLayoutPanel1.Controls.Add(txtBoxBlockSizeX, 3, 3);
            tableLayoutPanel1.Controls.Add(txtBoxBlockSizeY, 4, 3);
            tableLayoutPanel1.Controls.Add(txtBoxBlockSizeZ, 5, 3);
            tableLayoutPanel1.Controls.Add(blockCountLabel, 2, 4);
            tableLayoutPanel1.Controls.Add(txtBoxBlockCountX, 3, 4);
            tableLayoutPanel1.Controls.Add(txtBoxBlockCountY, 4, 4);
            tableLayoutPanel1.Controls.Add(txtBoxBlockCountZ, 5, 4);
            tableLayoutPanel1.Controls.Add(separatorPanel1, 3, 5);
            tableLayoutPanel1.Controls.Add(rotationPointLabel, 2, 6);
            tableLayoutPanel1.Controls.Add(txtBoxRotationPointX, 3, 6);
            tableLayoutPanel1.Controls.Add(txtBoxRotationPointY, 4, 6);
            tableLayoutPanel1.Controls.Add(txtBoxRotationPointZ, 5, 6);
            tableLayoutPanel1.Controls.Add(rotationLabel, 2, 7);
            tableLayoutPanel1.Controls.Add(txtBoxRotationX, 3, 7);
            tableLayoutPanel1.Controls.Add(txtBoxRotationY, 4, 7);
            tableLayoutPanel1.Controls.Add(txtBoxRotationZ, 5, 7);
            tableLayoutPanel1.Controls.Add(regularGridLabel, 0, 6);
            tableLayoutPanel1.Controls.Add(userBlockCountLabel, 0, 5);
            tableLayoutPanel1.Controls.Add(txtBoxUserBlockCount, 1, 5);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // nameLabel
            // 
            resources.ApplyResources(nameLabel, "nameLabel");
            nameLabel.Name = "nameLabel";
            // 
            // txtBoxName
            // 
            resources.ApplyResources(txtBoxName, "txtBoxName");
            txtBoxName.Name = "txtBoxName";
            txtBoxName.ReadOnly = true;
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(descriptionLabel, "descriptionLabel");
            descriptionLabel.Name = "descriptionLabel";
            // 
            // txtBoxDescription
            // 
            resources.ApplyResources(txtBoxDescription, "txtBoxDescription");
            txtBoxDescription.Name = "txtBoxDescription";
            txtBoxDescription.ReadOnly = true;
            tableLayoutPanel1.SetRowSpan(txtBoxDescription, 3);
            // 
            // totalBlockCountLabel
            // 
            resources.ApplyResources(totalBlockCountLabel, "totalBlockCountLabel");
            totalBlockCountLabel.Name = "totalBlockCountLabel";
            // 
            // txtBoxTotalBlockCount
            // 
            resources.ApplyResources(txtBoxTotalBlockCount, "txtBoxTotalBlockCount");
            txtBoxTotalBlockCount.Name = "txtBoxTotalBlockCount";
            txtBoxTotalBlockCount.ReadOnly = true;
            // 
            // chkBoxRegular
            // 
            resources.ApplyResources(chkBoxRegular, "chkBoxRegular");
            chkBoxRegular.Name = "chkBoxRegular";
            chkBoxRegular.UseVisualStyleBackColor = true;
            // 
            // xLabel
            // 
            resources.ApplyResources(xLabel, "xLabel");
            xLabel.Name = "xLabel";
            // 
            // yLabel
            // 
            resources.ApplyResources(yLabel, "yLabel");
            yLabel.Name = "yLabel";
            // 
            // zLabel
            // 
            resources.ApplyResources(zLabel, "zLabel");
            zLabel.Name = "zLabel";
            // 
            // lowerLabel
            // 
            resources.ApplyResources(lowerLabel, "lowerLabel");
            lowerLabel.Name = "lowerLabel";
            // 
            // txtBoxLowerX
            // 
            resources.ApplyResources(txtBoxLowerX, "txtBoxLowerX");
            txtBoxLowerX.Name = "txtBoxLowerX";
            txtBoxLowerX.ReadOnly = true;
            // 
            // txtBoxLowerY
            // 
            resources.ApplyResources(txtBoxLowerY, "txtBoxLowerY");
            txtBoxLowerY.Name = "txtBoxLowerY";
            txtBoxLowerY.ReadOnly = true;
            // 
            // txtBoxLowerZ
            // 
            resources.ApplyResources(txtBoxLowerZ, "txtBoxLowerZ");
            txtBoxLowerZ.Name = "txtBoxLowerZ";
            txtBoxLowerZ.ReadOnly = true;
            // 
            // upperLabel
            // 
            resources.ApplyResources(upperLabel, "upperLabel");
            upperLabel.Name = "upperLabel";
            // 
            // txtBoxUpperX
            // 
            resources.ApplyResources(txtBoxUpperX, "txtBoxUpperX");
            txtBoxUpperX.Name = "txtBoxUpperX";
            txtBoxUpperX.ReadOnly = true;
            // 
            // txtBoxUpperY
            // 
            resources.ApplyResources(txtBoxUpperY, "txtBoxUpperY");
            txtBoxUpperY.Name = "txtBoxUpperY";
            txtBoxUpperY.ReadOnly = true;
            // 
            // txtBoxUpperZ
            // 
            resources.ApplyResources(txtBoxUpperZ, "txtBoxUpperZ");
            txtBoxUpperZ.Name = "txtBoxUpperZ";
            txtBoxUpperZ.ReadOnly = true;
            // 
            // blockSizeLabel
            // 
            resources.ApplyResources(blockSizeLabel, "blockSizeLabel");
            blockSizeLabel.Name = "blockSizeLabel";
            // 
            // txtBoxBlockSizeX
            // 
            resources.ApplyResources(txtBoxBlockSizeX, "txtBoxBlockSizeX");
            txtBoxBlockSizeX.Name = "txtBoxBlockSizeX";
            txtBoxBlockSizeX.ReadOnly = true;
            // 
            // txtBoxBlockSizeY
            // 
            resources.ApplyResources(txtBoxBlockSizeY, "txtBoxBlockSizeY");
            txtBoxBlockSizeY.Name = "txtBoxBlockSizeY";
            txtBoxBlockSizeY.ReadOnly = true;
            // 
            // txtBoxBlockSizeZ
            // 
            resources.ApplyResources(txtBoxBlockSizeZ, "txtBoxBlockSizeZ");
            txtBoxBlockSizeZ.Name = "txtBoxBlockSizeZ";
            txtBoxBlockSizeZ.ReadOnly = true;
            // 
            // blockCountLabel
            // 
            resources.ApplyResources(blockCountLabel, "blockCountLabel");
            blockCountLabel.Name = "blockCountLabel";
            // 
            // txtBoxBlockCountX
            // 
            resources.ApplyResources(txtBoxBlockCountX, "txtBoxBlockCountX");
            txtBoxBlockCountX.Name = "txtBoxBlockCountX";
            txtBoxBlockCountX.ReadOnly = true;
            // 
            // txtBoxBlockCountY
            // 
            resources.ApplyResources(txtBoxBlockCountY, "txtBoxBlockCountY");
            txtBoxBlockCountY.Name = "txtBoxBlockCountY";
            txtBoxBlockCountY.ReadOnly = true;
            // 
            // txtBoxBlockCountZ
            // 
            resources.ApplyResources(txtBoxBlockCountZ, "txtBoxBlockCountZ");
            txtBoxBlockCountZ.Name = "txtBoxBlockCountZ";
            txtBoxBlockCountZ.ReadOnly = true;
            // 
            // separatorPanel1
            // 
            separatorPanel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            separatorPanel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            tableLayoutPanel1.SetColumnSpan(separatorPanel1, 3);
            resources.ApplyResources(separatorPanel1, "separatorPanel1");
            separatorPanel1.Name = "separatorPanel1";
            // 
            // rotationPointLabel
            // 
            resources.ApplyResources(rotationPointLabel, "rotationPointLabel");
            rotationPointLabel.Name = "rotationPointLabel";
            // 
            // txtBoxRotationPointX
            // 
            resources.ApplyResources(txtBoxRotationPointX, "txtBoxRotationPointX");
            txtBoxRotationPointX.Name = "txtBoxRotationPointX";
            txtBoxRotationPointX.ReadOnly = true;
            // 
            // txtBoxRotationPointY
            // 
            resources.ApplyResources(txtBoxRotationPointY, "txtBoxRotationPointY");
            txtBoxRotationPointY.Name = "txtBoxRotationPointY";
            txtBoxRotationPointY.ReadOnly = true;
            // 
            // txtBoxRotationPointZ
            // 
            resources.ApplyResources(txtBoxRotationPointZ, "txtBoxRotationPointZ");
            txtBoxRotationPointZ.Name = "txtBoxRotationPointZ";
            txtBoxRotationPointZ.ReadOnly = true;
            // 
            // rotationLabel
            // 
            resources.ApplyResources(rotationLabel, "rotationLabel");
            rotationLabel.Name = "rotationLabel";
            // 
            // txtBoxRotationX
            // 
            resources.ApplyResources(txtBoxRotationX, "txtBoxRotationX");
            txtBoxRotationX.Name = "txtBoxRotationX";
            txtBoxRotationX.ReadOnly = true;
            // 
            // txtBoxRotationY
            // 
            resources.ApplyResources(txtBoxRotationY, "txtBoxRotationY");
            txtBoxRotationY.Name = "txtBoxRotationY";
            txtBoxRotationY.ReadOnly = true;
            // 
            // txtBoxRotationZ
            // 
            resources.ApplyResources(txtBoxRotationZ, "txtBoxRotationZ");
            txtBoxRotationZ.Name = "txtBoxRotationZ";
            txtBoxRotationZ.ReadOnly = true;
            // 
            // regularGridLabel
            // 
            resources.ApplyResources(regularGridLabel, "regularGridLabel");
            regularGridLabel.Name = "regularGridLabel";
            // 
            // userBlockCountLabel
            // 
            resources.ApplyResources(userBlockCountLabel, "userBlockCountLabel");
            userBlockCountLabel.Name = "userBlockCountLabel";
            // 
            // txtBoxUserBlockCount
            // 
            resources.ApplyResources(txtBoxUserBlockCount, "txtBoxUserBlockCount");
            txtBoxUserBlockCount.Name = "txtBoxUserBlockCount";
            txtBoxUserBlockCount.ReadOnly = true;
            // 
            // BlockModelPropertiesControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "BlockModelPropertiesControl";
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private Label totalBlockCountLabel;
        private Label regularGridLabel;
        private Label userBlockCountLabel;
        private TextBox txtBoxUserBlockCount;
    }
}
