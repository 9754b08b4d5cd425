/*
 * Shows a generated bill-of-materials hierarchy in an Infragistics grid-style tree and rebuilds it
 * on demand. The designer code defines nested data bands (BOM, Material, ChildMaterial and two
 * RSPL bands) plus tree column sets with the same keys. The constructor then calls Refresher.
 * Refresher clears the data source, adds ten rows through the three row helpers, rebinds the tree
 * and walks the generated nodes to set captions, colors, checkbox editors and click behavior. The
 * context menu item and the F5 key both call Refresher again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;

namespace RefreshCrashTree
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// One check editor shared by every Reviewed and Replaceable cell that Refresher styles; it
        /// is created with the form, so each refresh reuses the same instance.
        /// </summary>
        private UltraCheckEditor _cb = new UltraCheckEditor();
        private UltraDataSource TreeDS;
        private UltraTree ultraTree1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem refreshF5ToolStripMenuItem;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand1 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Material");
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand2 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("MaterialRSPL");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Desc");
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand3 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("ChildMaterial");
            Infragistics.Win.UltraWinDataSource.UltraDataBand ultraDataBand4 = new Infragistics.Win.UltraWinDataSource.UltraDataBand("ChildMaterialRSPL");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Desc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Reviewed");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Replaceable");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Desc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Reviewed");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Replaceable");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Desc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Reviewed");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Code");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Desc");
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn4 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet2 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn5 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn6 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn7 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn8 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn9 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn10 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet3 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn11 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn12 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn13 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn14 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn15 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet4 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn16 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn17 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet5 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn18 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn19 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet6 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.Override treeOverride = new Infragistics.Win.UltraWinTree.Override();
            this.TreeDS = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.ultraTree1 = new Infragistics.Win.UltraWinTree.UltraTree();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshF5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.TreeDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraDataColumn1
            // 
            ultraDataColumn1.DefaultValue = "";
            // 
            // ultraDataColumn2
            // 
            ultraDataColumn2.DefaultValue = "";
            // 
            // ultraDataBand2
            // 
            ultraDataBand2.Columns.AddRange(new Infragistics.Win.UltraWinDataSource.UltraDataColumn[] {
            ultraDataColumn1,
            ultraDataColumn2});
            // 
            // ultraDataColumn3
            // 
            ultraDataColumn3.DefaultValue = "";
            // 
            // ultraDataColumn4
            // 
            ultraDataColumn4.DefaultValue = "";
            // 
            // ultraDataBand4
            // 
            ultraDataBand4.Columns.AddRange(new Infragistics.Win.UltraWinDataSource.UltraDataColumn[] {
            ultraDataColumn3,
            ultraDataColumn4});
            // 
            // ultraDataBand3
            // 
            ultraDataBand3.ChildBands.AddRange(new Infragistics.Win.UltraWinDataSource.UltraDataBand[] {
            ultraDataBand4});
            // 
            // ultraDataColumn5
            // 
            ultraDataColumn5.DataType = typeof(bool);
            ultraDataColumn5.DefaultValue = false;
            ultraDataColumn5.ReadOnly = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraDataColumn6
            // 
            ultraDataColumn6.DefaultValue = "";
            ultraDataColumn6.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraDataColumn7
            // 
            ultraDataColumn7.DataType = typeof(bool);
            ultraDataColumn7.DefaultValue = false;
            // 
            // ultraDataColumn8
            // 
            ultraDataColumn8.DefaultValue = "";
            // 
            // ultraDataBand3
            // 
            ultraDataBand3.Columns.AddRange(new Infragistics.Win.UltraWinDataSource.UltraDataColumn[] {
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8});
            // 
            // ultraDataBand1
            // 
            ultraDataBand1.ChildBands.AddRange(new Infragistics.Win.UltraWinDataSource.UltraDataBand[] {
            ultraDataBand2,
            ultraDataBand3});
            // 
            // ultraDataColumn9
            // 
            ultraDataColumn9.DataType = typeof(bool);
            ultraDataColumn9.DefaultValue = false;
            // 
            // ultraDataColumn10
            // 
            ultraDataColumn10.DefaultValue = "";
            // 
            // ultraDataColumn11
            // 
            ultraDataColumn11.DataType = typeof(bool);
            ultraDataColumn11.DefaultValue = false;
            // 
            // ultraDataColumn12
            // 
            ultraDataColumn12.DefaultValue = "";
            // 
            // ultraDataBand1
            // 
            ultraDataBand1.Columns.AddRange(new Infragistics.Win.UltraWinDataSource.UltraDataColumn[] {
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12});
            // 
            // TreeDS
            // 
            this.TreeDS.Band.ChildBands.AddRange(new Infragistics.Win.UltraWinDataSource.UltraDataBand[] {
            ultraDataBand1});
            // 
            // ultraDataColumn13
            // 
            ultraDataColumn13.DataType = typeof(bool);
            ultraDataColumn13.DefaultValue = false;
            // 
            // ultraDataColumn14
            // 
            ultraDataColumn14.DefaultValue = "";
            // 
            // ultraDataColumn15
            // 
            ultraDataColumn15.DefaultValue = "";
            // 
            // TreeDS.Band
            // 
            this.TreeDS.Band.Columns.AddRange(new Infragistics.Win.UltraWinDataSource.UltraDataColumn[] {
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15});
            this.TreeDS.Band.Key = "BOM";
            // 
            // ultraTree1
            // 
            this.ultraTree1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraTree1.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
            ultraTreeNodeColumn1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
            ultraTreeNodeColumn1.DataType = typeof(bool);
            ultraTreeNodeColumn1.Key = "Reviewed";
            ultraTreeNodeColumn1.LayoutInfo.OriginX = 0;
            ultraTreeNodeColumn1.LayoutInfo.OriginY = 0;
            ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new System.Drawing.Size(20, 19);
            ultraTreeNodeColumn1.LayoutInfo.SpanX = 1;
            ultraTreeNodeColumn1.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn2.DataType = typeof(string);
            ultraTreeNodeColumn2.Key = "Code";
            ultraTreeNodeColumn2.LayoutInfo.OriginX = 1;
            ultraTreeNodeColumn2.LayoutInfo.OriginY = 0;
            ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(65, 19);
            ultraTreeNodeColumn2.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn2.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn3.DataType = typeof(string);
            ultraTreeNodeColumn3.Key = "Desc";
            ultraTreeNodeColumn3.LayoutInfo.OriginX = 3;
            ultraTreeNodeColumn3.LayoutInfo.OriginY = 0;
            ultraTreeNodeColumn3.LayoutInfo.PreferredCellSize = new System.Drawing.Size(574, 19);
            ultraTreeNodeColumn3.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(574, 0);
            ultraTreeNodeColumn3.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn3.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn4.DataType = typeof(Infragistics.Win.UltraWinDataSource.UltraDataRowsCollection);
            ultraTreeNodeColumn4.IsChaptered = true;
            ultraTreeNodeColumn4.Key = "Material";
            ultraTreeNodeColumn4.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn4.LayoutInfo.SpanY = 2;
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn3);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn4);
            ultraTreeColumnSet1.IsAutoGenerated = true;
            ultraTreeColumnSet1.Key = "BOM";
            ultraTreeColumnSet1.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
            ultraTreeNodeColumn5.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
            ultraTreeNodeColumn5.DataType = typeof(bool);
            ultraTreeNodeColumn5.Key = "Reviewed";
            ultraTreeNodeColumn5.LayoutInfo.PreferredCellSize = new System.Drawing.Size(20, 19);
            ultraTreeNodeColumn5.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn5.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn6.DataType = typeof(string);
            ultraTreeNodeColumn6.Key = "Code";
            ultraTreeNodeColumn6.LayoutInfo.PreferredCellSize = new System.Drawing.Size(65, 19);
            ultraTreeNodeColumn6.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(65, 23);
            ultraTreeNodeColumn6.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn6.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn7.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
            ultraTreeNodeColumn7.DataType = typeof(bool);
            ultraTreeNodeColumn7.Key = "Replaceable";
            ultraTreeNodeColumn7.LayoutInfo.PreferredCellSize = new System.Drawing.Size(20, 19);
            ultraTreeNodeColumn7.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn7.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn8.DataType = typeof(string);
            ultraTreeNodeColumn8.Key = "Desc";
            ultraTreeNodeColumn8.LayoutInfo.PreferredCellSize = new System.Drawing.Size(557, 19);
            ultraTreeNodeColumn8.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(557, 23);
            ultraTreeNodeColumn8.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn8.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn9.DataType = typeof(Infragistics.Win.UltraWinDataSource.UltraDataRowsCollection);
            ultraTreeNodeColumn9.IsChaptered = true;
            ultraTreeNodeColumn9.Key = "MaterialRSPL";
            ultraTreeNodeColumn9.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn9.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn10.DataType = typeof(Infragistics.Win.UltraWinDataSource.UltraDataRowsCollection);
            ultraTreeNodeColumn10.IsChaptered = true;
            ultraTreeNodeColumn10.Key = "ChildMaterial";
            ultraTreeNodeColumn10.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn10.LayoutInfo.SpanY = 2;
            ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn5);
            ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn6);
            ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn7);
            ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn8);
            ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn9);
            ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn10);
            ultraTreeColumnSet2.IsAutoGenerated = true;
            ultraTreeColumnSet2.Key = "Material";
            ultraTreeColumnSet2.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
            ultraTreeNodeColumn11.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
            ultraTreeNodeColumn11.DataType = typeof(bool);
            ultraTreeNodeColumn11.Key = "Reviewed";
            ultraTreeNodeColumn11.LayoutInfo.OriginX = 0;
            ultraTreeNodeColumn11.LayoutInfo.OriginY = 0;
            ultraTreeNodeColumn11.LayoutInfo.PreferredCellSize = new System.Drawing.Size(23, 19);
            ultraTreeNodeColumn11.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(23, 23);
            ultraTreeNodeColumn11.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn11.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn12.DataType = typeof(string);
            ultraTreeNodeColumn12.Key = "Code";
            ultraTreeNodeColumn12.LayoutInfo.OriginX = 2;
            ultraTreeNodeColumn12.LayoutInfo.OriginY = 0;
            ultraTreeNodeColumn12.LayoutInfo.PreferredCellSize = new System.Drawing.Size(65, 19);
            ultraTreeNodeColumn12.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn12.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn13.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Full;
            ultraTreeNodeColumn13.DataType = typeof(bool);
            ultraTreeNodeColumn13.Key = "Replaceable";
            ultraTreeNodeColumn13.LayoutInfo.OriginX = 4;
            ultraTreeNodeColumn13.LayoutInfo.OriginY = 0;
            ultraTreeNodeColumn13.LayoutInfo.PreferredCellSize = new System.Drawing.Size(19, 19);
            ultraTreeNodeColumn13.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(19, 23);
            ultraTreeNodeColumn13.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn13.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn14.DataType = typeof(string);
            ultraTreeNodeColumn14.Key = "Desc";
            ultraTreeNodeColumn14.LayoutInfo.OriginX = 6;
            ultraTreeNodeColumn14.LayoutInfo.OriginY = 0;
            ultraTreeNodeColumn14.LayoutInfo.PreferredCellSize = new System.Drawing.Size(533, 19);
            ultraTreeNodeColumn14.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(533, 23);
            ultraTreeNodeColumn14.LayoutInfo.SpanX = 12;
            ultraTreeNodeColumn14.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn15.DataType = typeof(Infragistics.Win.UltraWinDataSource.UltraDataRowsCollection);
            ultraTreeNodeColumn15.IsChaptered = true;
            ultraTreeNodeColumn15.Key = "ChildMaterialRSPL";
            ultraTreeNodeColumn15.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn15.LayoutInfo.SpanY = 2;
            ultraTreeColumnSet3.Columns.Add(ultraTreeNodeColumn11);
            ultraTreeColumnSet3.Columns.Add(ultraTreeNodeColumn12);
            ultraTreeColumnSet3.Columns.Add(ultraTreeNodeColumn13);
            ultraTreeColumnSet3.Columns.Add(ultraTreeNodeColumn14);
            ultraTreeColumnSet3.Columns.Add(ultraTreeNodeColumn15);
            ultraTreeColumnSet3.IsAutoGenerated = true;
            ultraTreeColumnSet3.Key = "ChildMaterial";
            ultraTreeColumnSet3.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
            ultraTreeNodeColumn16.DataType = typeof(string);
            ultraTreeNodeColumn16.Key = "Code";
            ultraTreeNodeColumn16.LayoutInfo.PreferredCellSize = new System.Drawing.Size(65, 19);
            ultraTreeNodeColumn16.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn16.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn17.DataType = typeof(string);
            ultraTreeNodeColumn17.Key = "Desc";
            ultraTreeNodeColumn17.LayoutInfo.PreferredCellSize = new System.Drawing.Size(576, 19);
            ultraTreeNodeColumn17.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(576, 23);
            ultraTreeNodeColumn17.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn17.LayoutInfo.SpanY = 2;
            ultraTreeColumnSet4.Columns.Add(ultraTreeNodeColumn16);
            ultraTreeColumnSet4.Columns.Add(ultraTreeNodeColumn17);
            ultraTreeColumnSet4.IsAutoGenerated = true;
            ultraTreeColumnSet4.Key = "MaterialRSPL";
            ultraTreeColumnSet4.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
            ultraTreeNodeColumn18.DataType = typeof(string);
            ultraTreeNodeColumn18.Key = "Code";
            ultraTreeNodeColumn18.LayoutInfo.PreferredCellSize = new System.Drawing.Size(65, 19);
            ultraTreeNodeColumn18.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn18.LayoutInfo.SpanY = 2;
            ultraTreeNodeColumn19.DataType = typeof(string);
            ultraTreeNodeColumn19.Key = "Desc";
            ultraTreeNodeColumn19.LayoutInfo.PreferredCellSize = new System.Drawing.Size(575, 19);
            ultraTreeNodeColumn19.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(575, 23);
            ultraTreeNodeColumn19.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn19.LayoutInfo.SpanY = 2;
            ultraTreeColumnSet5.Columns.Add(ultraTreeNodeColumn18);
            ultraTreeColumnSet5.Columns.Add(ultraTreeNodeColumn19);
            ultraTreeColumnSet5.IsAutoGenerated = true;
            ultraTreeColumnSet5.Key = "ChildMaterialRSPL";
            ultraTreeColumnSet5.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
            this.ultraTree1.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
            this.ultraTree1.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet2);
            this.ultraTree1.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet3);
            this.ultraTree1.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet4);
            this.ultraTree1.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet5);
            ultraTreeColumnSet6.Key = "Description";
            ultraTreeColumnSet6.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
            ultraTreeColumnSet6.LabelStyle = Infragistics.Win.UltraWinTree.NodeLayoutLabelStyle.WithCellData;
            this.ultraTree1.ColumnSettings.RootColumnSet = ultraTreeColumnSet6;
            this.ultraTree1.ContextMenuStrip = this.contextMenuStrip1;
            this.ultraTree1.DataSource = this.TreeDS;
            this.ultraTree1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTree1.Location = new System.Drawing.Point(0, 0);
            this.ultraTree1.Margin = new System.Windows.Forms.Padding(0);
            this.ultraTree1.Name = "ultraTree1";
            treeOverride.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Single;
            this.ultraTree1.Override = treeOverride;
            this.ultraTree1.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.Both;
            this.ultraTree1.Size = new System.Drawing.Size(730, 450);
            this.ultraTree1.TabIndex = 10;
            this.ultraTree1.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.Grid;
            this.ultraTree1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.ultraTree1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshF5ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(136, 26);
            // 
            // refreshF5ToolStripMenuItem
            // 
            this.refreshF5ToolStripMenuItem.Name = "refreshF5ToolStripMenuItem";
            this.refreshF5ToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.refreshF5ToolStripMenuItem.Text = "Refresh (F5)";
            this.refreshF5ToolStripMenuItem.Click += new System.EventHandler(this.OnRefresh);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 450);
            this.Controls.Add(this.ultraTree1);
            this.Name = "Form1";
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.TreeDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTree1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        
        public Form1()
		{
			InitializeComponent();
            // Must follow InitializeComponent, because Refresher reads TreeDS bands and
            // ultraTree1, which only exist after the designer code has run.
            Refresher();
		}
        
        /// <summary>
        /// The array order Reviewed, Code, Desc must match the column order of the BOM band. The
        /// row is added to the top-level rows of the data source that owns the band.
        /// </summary>
        private UltraDataRow SetBOMRow(bool bReview, string sCode, string sDesc, UltraDataBand band)
        {
            object[] objRow = new object[] { bReview, sCode, sDesc };
            return band.DataSource.Rows.Add(objRow);
        }

        /// <summary>
        /// The order Reviewed, Code, Replaceable, Desc matches the columns of both the Material and
        /// ChildMaterial bands. sTag picks which child band of parentRow receives the row, so it
        /// must equal that band's key.
        /// </summary>
        private UltraDataRow SetMaterialRow(bool bReview, string sCode, bool bReplaceable, string sDesc, string sTag, UltraDataRow parentRow)
        {
            object[] objRow = new object[] { bReview, sCode, bReplaceable, sDesc };
            return parentRow.GetChildRows(sTag).Add(objRow);
        }

        /// <summary>
        /// The RSPL bands hold only Code and Desc, so the array has two values.
        /// </summary>
        private UltraDataRow SetRSPLRow(string sCode, string sDesc, string sTag, UltraDataRow parentRow)
        {
            object[] objRow = new object[] { sCode, sDesc };
            return parentRow.GetChildRows(sTag).Add(objRow);
        }

        private void Refresher()
        {
            ultraTree1.SelectedNodes.Clear();
            
            #region Get New Data

            // An exception anywhere in the generation loop ends it early without a message. The
            // tree is still rebound below with whatever rows were added by then.
            try
            {
                ultraTree1.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
                // Clearing the top-level rows also drops their child rows, so repeated refreshes
                // replace the data rather than add to it.
                TreeDS.Rows.Clear();

                UltraDataRow bomRow = null;
                UltraDataRow matRow = null;
                UltraDataRow childMatRow = null;
                Random rnd = new Random();
                // i modulo 5 picks the band: 0 gives a BOM row, 1 a Material row under the latest
                // BOM, 2 a ChildMaterial row under that Material, 3 a MaterialRSPL row under the
                // same Material, and 4 a ChildMaterialRSPL row under the ChildMaterial. Each case
                // needs the row the earlier case stored, so ten iterations build two identical
                // chains.
                for (int i = 0; i < 10; i++)
                {
                    // Codes are random non-negative integers written as text, and nothing checks
                    // them for duplicates.
                    string code = rnd.Next().ToString();
                    bool rev = false;
                    bool repl = false;
                    string desc = "Desc " + i.ToString();

                    switch (i)
                    {
                        case 0:
                        case 5:
                            {
                                bomRow = SetBOMRow(rev, code, desc, TreeDS.Band);
                                break;
                            }
                        case 1:
                        case 6:
                            {
                                matRow = SetMaterialRow(rev, code, repl, desc, "Material", bomRow);
                                break;
                            }
                        case 2:
                        case 7:
                            {
                                childMatRow = SetMaterialRow(rev, code, repl, desc, "ChildMaterial", matRow);
                                break;
                            }
                        case 3:
                        case 8:
                            {
                                SetRSPLRow(code, desc, "MaterialRSPL", matRow);
                                break;
                            }
                        case 4:
                        case 9:
                            {
                                SetRSPLRow(code, desc, "ChildMaterialRSPL", childMatRow);
                                break;
                            }
                    }
                }

            }
            catch (Exception)
            {
                 
            }
            #endregion

            #region Prepare to Show Tree

            // Assigning the data source again makes the tree build its nodes from the new rows
            // before the styling walk below reads them.
            ultraTree1.DataSource = this.TreeDS;

            // The walk goes by depth: the root nodes get a caption, the next level is green with
            // an editable Reviewed checkbox, and the level below is blue with Reviewed and
            // Replaceable checkboxes. The deepest level is styled according to BandName.
            foreach (UltraTreeNode rootNode in ultraTree1.Nodes)
            {
                rootNode.Text = "BOMs - All Unique BOMs";
                foreach (UltraTreeNode node in rootNode.Nodes)
                {
                    node.Override.NodeAppearance.ForeColor = Color.Green;
                    node.Cells["Reviewed"].EditorComponent = _cb;
                    node.Override.CellClickAction = CellClickAction.ActivateCell;
                    foreach (UltraTreeNode node2 in node.Nodes)
                    {

                        node2.Override.NodeAppearance.ForeColor = Color.Blue;
                        node2.Cells["Reviewed"].EditorComponent = _cb;
                        node2.Cells["Replaceable"].EditorComponent = _cb;

                        if (node2.BandName == "Material")
                        {
                            node2.Override.CellClickAction = CellClickAction.ActivateCell;
                        }

                        foreach (UltraTreeNode node3 in node2.Nodes)
                        {
                            if (node3.BandName == "ChildMaterial")
                            {
                                node3.Text = "Child Material";
                                node3.Override.NodeAppearance.ForeColor = Color.Blue;
                                // A Material-level node is set visible when its ChildMaterial node
                                // has any children.
                                if (node3.Nodes.Count > 0)
                                    node2.Visible = true;

                                foreach (UltraTreeNode matrow in node3.Nodes)
                                {
                                    matrow.Override.NodeAppearance.ForeColor = Color.Blue;
                                    matrow.Cells["Reviewed"].EditorComponent = _cb;
                                    matrow.Cells["Replaceable"].EditorComponent = _cb;
                                    matrow.Override.CellClickAction = CellClickAction.ActivateCell;

                                    foreach (UltraTreeNode rsplrow in matrow.Nodes)
                                    {
                                        rsplrow.Text = "RSPL";
                                        rsplrow.Override.NodeAppearance.ForeColor = Color.Fuchsia;
                                    }
                                }

                                // The ChildMaterial node stays shown only if at least one of its
                                // children is visible. For example, with zero child rows the loop
                                // never runs, bHide stays true and the node is hidden.
                                bool bHide = true;
                                foreach (UltraTreeNode childNode in node3.Nodes)
                                {
                                    if (childNode.Visible)
                                    {
                                        bHide = false;
                                        break;
                                    }
                                }

                                //Add to support child of child
                                node3.Visible = !bHide;

                            
                            }
                            else
                            {
                                if (node3.BandName == "MaterialRSPL")
                                {
                                    node3.Text = "RSPL";
                                    node3.Override.NodeAppearance.ForeColor = Color.Fuchsia;
                                    foreach (UltraTreeNode rnode in node3.Nodes)
                                    {
                                        rnode.Override.NodeAppearance.ForeColor = Color.Fuchsia;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion
            // Top-level nodes only select on click. The ActivateCell overrides set on deeper nodes
            // above keep their checkbox cells clickable.
            ultraTree1.NodeLevelOverrides[0].CellClickAction = CellClickAction.SelectNodeOnly;
            ultraTree1.ExpandAll();
            // Clearing the selection after ExpandAll leaves no node selected once the rebuilt tree
            // is shown.
            ultraTree1.SelectedNodes.Clear();

        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// The context menu's Refresh (F5) item runs the same full rebuild as the F5 key.
        /// </summary>
        private void OnRefresh(object sender, EventArgs e)
        {
            Refresher();
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            // Only F5, as the menu item shows, rebuilds the tree: other keys keep the selection.
            if (e.KeyCode != Keys.F5)
                return;
            Refresher();
        }

   }

}
