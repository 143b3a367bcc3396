/*
 * Shows a fixed-size window where the user picks one of five fluids, enters pressure in Pa and
 * temperature in K, and reads the resulting properties in a grid. The query button and the query
 * menu item both call doQuery. It checks both text boxes, builds the fluid object that matches the
 * selected index from the two parsed numbers, and passes it to showResult. showResult copies the
 * Fluid arrays into dataTableResult, which the grid displays. Form load and both undo paths call
 * initUI to restore the default inputs and clear the output. The accessory and help menus only
 * launch external programs.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Configuration;
using System.Globalization;

namespace GaldaZo
{
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItemSeparator;
		private System.Windows.Forms.TextBox resultBox;
		private System.Windows.Forms.MenuItem menuOperation;
		private System.Windows.Forms.MenuItem menuItemQuery;
		private System.Windows.Forms.MenuItem menuItemUndo;
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.MenuItem menuHelp;
		private System.Windows.Forms.MenuItem menuItemHelp;
		private System.Windows.Forms.MenuItem menuItemAbout;
		private System.Windows.Forms.GroupBox groupBoxInput;
		private System.Windows.Forms.TextBox textBoxParaVal2;
		private System.Windows.Forms.TextBox textBoxParaVal1;
		private System.Windows.Forms.Label labelPara2;
		private System.Windows.Forms.Label labelPara1;
		private System.Windows.Forms.ComboBox comboBoxPara2;
		private System.Windows.Forms.ComboBox comboBoxPara1;
		private System.Windows.Forms.Button buttonUndo;
		private System.Windows.Forms.Label labelChooseFluid;
		private System.Windows.Forms.Button buttonQuery;
		private System.Windows.Forms.GroupBox groupBoxOutput;
		private System.Windows.Forms.DataGrid dataGridResult;
		private System.Data.DataSet dataSetResult;
		private System.Data.DataTable dataTableResult;
		private System.Data.DataColumn dataColumnProperty;
		private System.Data.DataColumn dataColumnSign;
		private System.Data.DataColumn dataColumnValue;
		private System.Data.DataColumn dataColumnDimension;
		private System.Windows.Forms.MenuItem menuAcc;
		private System.Windows.Forms.MenuItem menuItemCalc;
		private System.Windows.Forms.MenuItem menuItemNotepad;
		private System.Windows.Forms.Label labelNote;
		/// <summary>
		/// Item order must match the case numbers in doQuery: index 0 builds AIR, 1 CO2, 2 NIT, 3
		/// HELI and 4 NH3.
		/// </summary>
		private System.Windows.Forms.ComboBox fluidType;
		
		public MainForm()
		{
			InitializeComponent();
		}


		/// <summary>
		/// The grid's DataMember "ResultTable" must equal the TableName given to dataTableResult
		/// here, or the grid has no table to bind to.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBoxInput = new System.Windows.Forms.GroupBox();
			this.textBoxParaVal2 = new System.Windows.Forms.TextBox();
			this.textBoxParaVal1 = new System.Windows.Forms.TextBox();
			this.labelPara2 = new System.Windows.Forms.Label();
			this.labelPara1 = new System.Windows.Forms.Label();
			this.comboBoxPara2 = new System.Windows.Forms.ComboBox();
			this.comboBoxPara1 = new System.Windows.Forms.ComboBox();
			this.fluidType = new System.Windows.Forms.ComboBox();
			this.buttonUndo = new System.Windows.Forms.Button();
			this.labelChooseFluid = new System.Windows.Forms.Label();
			this.buttonQuery = new System.Windows.Forms.Button();
			this.groupBoxOutput = new System.Windows.Forms.GroupBox();
			this.dataGridResult = new System.Windows.Forms.DataGrid();
			this.dataSetResult = new System.Data.DataSet();
			this.dataTableResult = new System.Data.DataTable();
			this.dataColumnProperty = new System.Data.DataColumn();
			this.dataColumnSign = new System.Data.DataColumn();
			this.dataColumnValue = new System.Data.DataColumn();
			this.dataColumnDimension = new System.Data.DataColumn();
			this.resultBox = new System.Windows.Forms.TextBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuOperation = new System.Windows.Forms.MenuItem();
			this.menuItemQuery = new System.Windows.Forms.MenuItem();
			this.menuItemUndo = new System.Windows.Forms.MenuItem();
			this.menuItemSeparator = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuAcc = new System.Windows.Forms.MenuItem();
			this.menuItemCalc = new System.Windows.Forms.MenuItem();
			this.menuItemNotepad = new System.Windows.Forms.MenuItem();
			this.menuHelp = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItemAbout = new System.Windows.Forms.MenuItem();
			this.labelNote = new System.Windows.Forms.Label();
			this.groupBoxInput.SuspendLayout();
			this.groupBoxOutput.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableResult)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxInput
			// 
			this.groupBoxInput.Controls.Add(this.textBoxParaVal2);
			this.groupBoxInput.Controls.Add(this.textBoxParaVal1);
			this.groupBoxInput.Controls.Add(this.labelPara2);
			this.groupBoxInput.Controls.Add(this.labelPara1);
			this.groupBoxInput.Controls.Add(this.comboBoxPara2);
			this.groupBoxInput.Controls.Add(this.comboBoxPara1);
			this.groupBoxInput.Controls.Add(this.fluidType);
			this.groupBoxInput.Controls.Add(this.buttonUndo);
			this.groupBoxInput.Controls.Add(this.labelChooseFluid);
			this.groupBoxInput.Controls.Add(this.buttonQuery);
			this.groupBoxInput.Location = new System.Drawing.Point(8, 7);
			this.groupBoxInput.Name = "groupBoxInput";
			this.groupBoxInput.Size = new System.Drawing.Size(352, 113);
			this.groupBoxInput.TabIndex = 0;
			this.groupBoxInput.TabStop = false;
			this.groupBoxInput.Text = "输入查询条件";
			// 
			// textBoxParaVal2
			// 
			this.textBoxParaVal2.Location = new System.Drawing.Point(168, 82);
			this.textBoxParaVal2.MaxLength = 10;
			this.textBoxParaVal2.Name = "textBoxParaVal2";
			this.textBoxParaVal2.Size = new System.Drawing.Size(94, 20);
			this.textBoxParaVal2.TabIndex = 15;
			this.textBoxParaVal2.Text = "";
			// 
			// textBoxParaVal1
			// 
			this.textBoxParaVal1.Location = new System.Drawing.Point(168, 52);
			this.textBoxParaVal1.MaxLength = 10;
			this.textBoxParaVal1.Name = "textBoxParaVal1";
			this.textBoxParaVal1.Size = new System.Drawing.Size(94, 20);
			this.textBoxParaVal1.TabIndex = 14;
			this.textBoxParaVal1.Text = "";
			// 
			// labelPara2
			// 
			this.labelPara2.Location = new System.Drawing.Point(7, 82);
			this.labelPara2.Name = "labelPara2";
			this.labelPara2.Size = new System.Drawing.Size(53, 22);
			this.labelPara2.TabIndex = 13;
			this.labelPara2.Text = "参数二:";
			this.labelPara2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelPara1
			// 
			this.labelPara1.Location = new System.Drawing.Point(7, 52);
			this.labelPara1.Name = "labelPara1";
			this.labelPara1.Size = new System.Drawing.Size(53, 22);
			this.labelPara1.TabIndex = 12;
			this.labelPara1.Text = "参数一:";
			this.labelPara1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// comboBoxPara2
			// 
			this.comboBoxPara2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPara2.Items.AddRange(new object[] {
															   "温度(K)"});
			this.comboBoxPara2.Location = new System.Drawing.Point(80, 82);
			this.comboBoxPara2.Name = "comboBoxPara2";
			this.comboBoxPara2.Size = new System.Drawing.Size(73, 21);
			this.comboBoxPara2.TabIndex = 11;
			// 
			// comboBoxPara1
			// 
			this.comboBoxPara1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPara1.Items.AddRange(new object[] {
															   "压力(Pa)"});
			this.comboBoxPara1.Location = new System.Drawing.Point(80, 52);
			this.comboBoxPara1.Name = "comboBoxPara1";
			this.comboBoxPara1.Size = new System.Drawing.Size(73, 21);
			this.comboBoxPara1.TabIndex = 10;
			// 
			// fluidType
			// 
			this.fluidType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fluidType.Items.AddRange(new object[] {
														   "空气",
														   "二氧化碳",
														   "氮气",
														   "氦气",
														   "氨气"});
			this.fluidType.Location = new System.Drawing.Point(80, 22);
			this.fluidType.Name = "fluidType";
			this.fluidType.Size = new System.Drawing.Size(184, 21);
			this.fluidType.TabIndex = 9;
			// 
			// buttonUndo
			// 
			this.buttonUndo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonUndo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonUndo.Location = new System.Drawing.Point(272, 72);
			this.buttonUndo.Name = "buttonUndo";
			this.buttonUndo.Size = new System.Drawing.Size(62, 22);
			this.buttonUndo.TabIndex = 4;
			this.buttonUndo.Text = "撤销";
			this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
			// 
			// labelChooseFluid
			// 
			this.labelChooseFluid.Location = new System.Drawing.Point(8, 24);
			this.labelChooseFluid.Name = "labelChooseFluid";
			this.labelChooseFluid.Size = new System.Drawing.Size(64, 23);
			this.labelChooseFluid.TabIndex = 3;
			this.labelChooseFluid.Text = "选择工质:";
			this.labelChooseFluid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// buttonQuery
			// 
			this.buttonQuery.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonQuery.Location = new System.Drawing.Point(272, 32);
			this.buttonQuery.Name = "buttonQuery";
			this.buttonQuery.Size = new System.Drawing.Size(62, 21);
			this.buttonQuery.TabIndex = 2;
			this.buttonQuery.Text = "查询";
			this.buttonQuery.Click += new System.EventHandler(this.buttonQuery_Click);
			// 
			// groupBoxOutput
			// 
			this.groupBoxOutput.Controls.Add(this.labelNote);
			this.groupBoxOutput.Controls.Add(this.dataGridResult);
			this.groupBoxOutput.Controls.Add(this.resultBox);
			this.groupBoxOutput.Location = new System.Drawing.Point(8, 128);
			this.groupBoxOutput.Name = "groupBoxOutput";
			this.groupBoxOutput.Size = new System.Drawing.Size(352, 360);
			this.groupBoxOutput.TabIndex = 1;
			this.groupBoxOutput.TabStop = false;
			this.groupBoxOutput.Text = "物性查询结果";
			// 
			// dataGridResult
			// 
			this.dataGridResult.AllowNavigation = false;
			this.dataGridResult.AllowSorting = false;
			this.dataGridResult.CaptionVisible = false;
			this.dataGridResult.DataMember = "ResultTable";
			this.dataGridResult.DataSource = this.dataSetResult;
			this.dataGridResult.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridResult.Location = new System.Drawing.Point(16, 80);
			this.dataGridResult.Name = "dataGridResult";
			this.dataGridResult.ReadOnly = true;
			this.dataGridResult.RowHeadersVisible = false;
			this.dataGridResult.Size = new System.Drawing.Size(320, 248);
			this.dataGridResult.TabIndex = 1;
			// 
			// dataSetResult
			// 
			this.dataSetResult.DataSetName = "NewDataSet";
			this.dataSetResult.Locale = new System.Globalization.CultureInfo("zh-CN");
			this.dataSetResult.Tables.AddRange(new System.Data.DataTable[] {
																			   this.dataTableResult});
			// 
			// dataTableResult
			// 
			this.dataTableResult.Columns.AddRange(new System.Data.DataColumn[] {
																				   this.dataColumnProperty,
																				   this.dataColumnSign,
																				   this.dataColumnValue,
																				   this.dataColumnDimension});
			this.dataTableResult.TableName = "ResultTable";
			// 
			// dataColumnProperty
			// 
			this.dataColumnProperty.Caption = "属性";
			this.dataColumnProperty.ColumnName = "属性";
			this.dataColumnProperty.DefaultValue = "";
			// 
			// dataColumnSign
			// 
			this.dataColumnSign.Caption = "符号";
			this.dataColumnSign.ColumnName = "符号";
			this.dataColumnSign.DefaultValue = "";
			// 
			// dataColumnValue
			// 
			this.dataColumnValue.Caption = "数值";
			this.dataColumnValue.ColumnName = "数值";
			this.dataColumnValue.DefaultValue = "0";
			// 
			// dataColumnDimension
			// 
			this.dataColumnDimension.Caption = "单位（SI）";
			this.dataColumnDimension.ColumnName = "单位（SI）";
			this.dataColumnDimension.DefaultValue = "";
			// 
			// resultBox
			// 
			this.resultBox.BackColor = System.Drawing.Color.White;
			this.resultBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.resultBox.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.resultBox.Location = new System.Drawing.Point(16, 24);
			this.resultBox.Multiline = true;
			this.resultBox.Name = "resultBox";
			this.resultBox.ReadOnly = true;
			this.resultBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.resultBox.Size = new System.Drawing.Size(320, 48);
			this.resultBox.TabIndex = 0;
			this.resultBox.Text = "";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuOperation,
																					  this.menuAcc,
																					  this.menuHelp});
			// 
			// menuOperation
			// 
			this.menuOperation.Index = 0;
			this.menuOperation.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItemQuery,
																						  this.menuItemUndo,
																						  this.menuItemSeparator,
																						  this.menuItemExit});
			this.menuOperation.Text = "操作(&O)";
			// 
			// menuItemQuery
			// 
			this.menuItemQuery.Index = 0;
			this.menuItemQuery.Text = "查询(&Q)";
			this.menuItemQuery.Click += new System.EventHandler(this.menuItemQuery_Click);
			// 
			// menuItemUndo
			// 
			this.menuItemUndo.Index = 1;
			this.menuItemUndo.Text = "撤销(&Z)";
			this.menuItemUndo.Click += new System.EventHandler(this.menuItemUndo_Click);
			// 
			// menuItemSeparator
			// 
			this.menuItemSeparator.Index = 2;
			this.menuItemSeparator.Text = "-";
			// 
			// menuItemExit
			// 
			this.menuItemExit.Index = 3;
			this.menuItemExit.Text = "退出(&X)";
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// menuAcc
			// 
			this.menuAcc.Index = 1;
			this.menuAcc.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.menuItemCalc,
																					this.menuItemNotepad});
			this.menuAcc.Text = "附件&A";
			// 
			// menuItemCalc
			// 
			this.menuItemCalc.Index = 0;
			this.menuItemCalc.Text = "计算器(&C)";
			this.menuItemCalc.Click += new System.EventHandler(this.menuItemCalc_Click);
			// 
			// menuItemNotepad
			// 
			this.menuItemNotepad.Index = 1;
			this.menuItemNotepad.Text = "记事本(&N)";
			this.menuItemNotepad.Click += new System.EventHandler(this.menuItemNotepad_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.Index = 2;
			this.menuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItemHelp,
																					 this.menuItemAbout});
			this.menuHelp.Text = "帮助(&H)";
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Index = 0;
			this.menuItemHelp.Text = "使用说明";
			this.menuItemHelp.Click += new System.EventHandler(this.menuItemHelp_Click);
			// 
			// menuItemAbout
			// 
			this.menuItemAbout.Index = 1;
			this.menuItemAbout.Text = "关于...";
			this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
			// 
			// labelNote
			// 
			this.labelNote.Location = new System.Drawing.Point(16, 336);
			this.labelNote.Name = "labelNote";
			this.labelNote.Size = new System.Drawing.Size(320, 16);
			this.labelNote.TabIndex = 2;
			this.labelNote.Text = "(注)：熵与焓的参考点均取绝对零度。";
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(362, 499);
			this.Controls.Add(this.groupBoxOutput);
			this.Controls.Add(this.groupBoxInput);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "GaldaZo 1.0 - 工质热物性查询器";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.groupBoxInput.ResumeLayout(false);
			this.groupBoxOutput.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableResult)).EndInit();
			this.ResumeLayout(false);

		}


		/// <summary>
		/// The Windows Forms UI thread needs a single-threaded apartment for COM-based features
		/// such as dialogs and the clipboard.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new MainForm());
		}
		
	
		/// <summary>
		/// Must run after InitializeComponent, because SelectedIndex 0 needs the items the designer
		/// adds to each combo box. The defaults are 101325 Pa and 273.15 K.
		/// </summary>
		private void initUI()
		{	  
			this.fluidType.SelectedIndex = 0;
			this.comboBoxPara1.SelectedIndex = 0;
			this.comboBoxPara2.SelectedIndex = 0;
			this.textBoxParaVal1.Text = "1.01325E5";
			this.textBoxParaVal2.Text = "273.15";
			this.resultBox.Text = "";
			this.dataTableResult.Clear();
		}
		
		/// <summary>
		/// Accepts any number style (exponents, signs, thousands separators) under the invariant
		/// culture. The values are later converted with double.Parse in the same style and culture.
		/// </summary>
		private static bool IsNumeric(object Expression) 
		{
			double number;
			return double.TryParse(
				Convert.ToString(Expression),
				System.Globalization.NumberStyles.Any,
				System.Globalization.NumberFormatInfo.InvariantInfo,
				out number);
		}

		/// <summary>
		/// Gives the decimal places used to display each property index. Indices not listed
		/// (enthalpy 5, sound speed 8, anything above 12) round to 0 places. For example,
		/// temperature (index 1) gets 3 places, so 273.1549 shows as 273.155.
		/// </summary>
		private int iRound(int i)
		{
			switch (i)
			{
				case 0:
					return 2;
				case 1:
					return 3;
				case 2:
					return 4;
				case 3:
					return 4;
				case 4:
					return 3;
				case 6:
					return 4;
				case 7:
					return 2;
				case 9:
					return 2;
				case 10:
					return 3;
				case 11:
					return 3;
				case 12:
					return 2;
				default:
					return 0;
			}
		}

		private void notSupported()
		{
			MessageBox.Show("当前版本暂不支持所选择查询参数！","错误",MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Clears the table first, so a repeated query replaces the old rows instead of adding to
		/// them. The loop length comes from Value, so Property, Sign and Dimension need at least as
		/// many entries.
		/// </summary>
		private void showResult(Fluid myFluid)
		{
			this.resultBox.Text = myFluid.BasicData;
			this.dataTableResult.Clear();
			for (int i=0;i<myFluid.Value.Length;i++)
			{
				// Element order matches the column order of dataTableResult: property, symbol,
				// value, unit.
				myFluid.Row = new string[]
					{myFluid.Property[i],myFluid.Sign[i],
					 Convert.ToString(Math.Round(myFluid.Value[i],iRound(i))),
					 myFluid.Dimension[i] };
				this.dataTableResult.Rows.Add(myFluid.Row);
			}
		}

		/// <summary>
		/// Both texts pass IsNumeric before any parsing. Because TryParse and Parse use the same
		/// style and culture, the later double.Parse calls cannot fail on format. Only pressure as
		/// parameter one and temperature as parameter two are handled; any other pairing shows the
		/// notSupported warning.
		/// </summary>
		private void doQuery()
		{
			Fluid myFluid = null;
			if (IsNumeric(this.textBoxParaVal1.Text) && IsNumeric(this.textBoxParaVal2.Text))
			{
				switch (this.fluidType.SelectedIndex)
				{
					case 0:
						if (this.comboBoxPara1.SelectedIndex == 0 && this.comboBoxPara2.SelectedIndex == 0)
						{
							myFluid = new AIR(double.Parse(this.textBoxParaVal1.Text,NumberStyles.Any,NumberFormatInfo.InvariantInfo),double.Parse(this.textBoxParaVal2.Text,NumberStyles.Any,NumberFormatInfo.InvariantInfo));
						}
						else
						{
							this.notSupported();
						}
						break;
					case 1:
						if (this.comboBoxPara1.SelectedIndex == 0 && this.comboBoxPara2.SelectedIndex == 0)
						{
							myFluid = new CO2(double.Parse(this.textBoxParaVal1.Text,NumberStyles.Any,NumberFormatInfo.InvariantInfo),double.Parse(this.textBoxParaVal2.Text,NumberStyles.Any,NumberFormatInfo.InvariantInfo));
						}
						else
						{
							this.notSupported();
						}
						break;
					case 2:
						if (this.comboBoxPara1.SelectedIndex == 0 && this.comboBoxPara2.SelectedIndex == 0)
						{
							myFluid = new NIT(double.Parse(this.textBoxParaVal1.Text,NumberStyles.Any,NumberFormatInfo.InvariantInfo),double.Parse(this.textBoxParaVal2.Text,NumberStyles.Any,NumberFormatInfo.InvariantInfo));
						}
						else
						{
							this.notSupported();
						}
						break;
					case 3:
						if (this.comboBoxPara1.SelectedIndex == 0 && this.comboBoxPara2.SelectedIndex == 0)
						{
							myFluid = new HELI(double.Parse(this.textBoxParaVal1.Text,NumberStyles.Any,NumberFormatInfo.InvariantInfo),double.Parse(this.textBoxParaVal2.Text,NumberStyles.Any,NumberFormatInfo.InvariantInfo));
						}
						else
						{
							this.notSupported();
						}
						break;
					case 4:
						if (this.comboBoxPara1.SelectedIndex == 0 && this.comboBoxPara2.SelectedIndex == 0)
						{
							myFluid = new NH3(double.Parse(this.textBoxParaVal1.Text,NumberStyles.Any,NumberFormatInfo.InvariantInfo),double.Parse(this.textBoxParaVal2.Text,NumberStyles.Any,NumberFormatInfo.InvariantInfo));
						}
						else
						{
							this.notSupported();
						}
						break;
					default:
						this.notSupported();
						break;
				}
				
				// myFluid stays null after an unsupported selection, so the previous results
				// remain on screen.
				if (myFluid != null)
					this.showResult(myFluid);
			}
			else
			{
				MessageBox.Show("请在参数框内输入数字，而非字母或符号。","错误",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
		}
		
		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			this.initUI();		
		}

		private void buttonUndo_Click(object sender, System.EventArgs e)
		{
			this.initUI();
		}

		private void menuItemUndo_Click(object sender, System.EventArgs e)
		{
			this.initUI();
		}

		private void buttonQuery_Click(object sender, System.EventArgs e)
		{
			doQuery();
		}

		private void menuItemQuery_Click(object sender, System.EventArgs e)
		{
			doQuery();		
		}

		private void menuItemAbout_Click(object sender, System.EventArgs e)
		{
			About myAbout = new About();
			myAbout.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is released here.
			myAbout.Dispose();
		}

		private void menuItemHelp_Click(object sender, System.EventArgs e)
		{
			// The target comes from the HelpUrl key in the application configuration file and is
			// opened by the shell's default handler.
			Process.Start(ConfigurationManager.AppSettings["HelpUrl"]);
		}

		private void menuItemCalc_Click(object sender, System.EventArgs e)
		{
			// The program name is resolved through the system search path.
			Process.Start("calc.exe");
		}

		private void menuItemNotepad_Click(object sender, System.EventArgs e)
		{
			Process.Start("notepad.exe");
		}

    }
}
