/*
 * Builds a fixed-size dialog with two text labels and an OK button returning DialogResult.OK.
 */
using System.Windows.Forms;

namespace GaldaZo
{
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelSource;
		private System.Windows.Forms.Button buttonOK;

		public About()
		{
			InitializeComponent();
		}


		private void InitializeComponent()
		{
			this.labelName = new System.Windows.Forms.Label();
			this.labelSource = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(16, 16);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(264, 20);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "GaldaZo 1.0 - 工质热物性查询器";
			// 
			// labelSource
			// 
			this.labelSource.Location = new System.Drawing.Point(16, 44);
			this.labelSource.Name = "labelSource";
			this.labelSource.Size = new System.Drawing.Size(264, 36);
			this.labelSource.TabIndex = 1;
			this.labelSource.Text = "依据 通风工程 上册 中国建筑工业出版社 第三版 2009";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonOK.Location = new System.Drawing.Point(109, 88);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(78, 22);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "确定";
			// 
			// About
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(296, 122);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.labelSource);
			this.Controls.Add(this.labelName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "关于";
			this.ResumeLayout(false);

		}
	}
}
