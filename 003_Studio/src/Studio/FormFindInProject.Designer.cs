using System;
using System.Windows.Forms;

namespace Studio
{
    public partial class FormFindInProject
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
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

		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent()
        {
            this.labelQuery = new System.Windows.Forms.Label();
            this.textQuery = new System.Windows.Forms.TextBox();
            this.buttonFind = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelDomain = new System.Windows.Forms.Label();
            this.comboDomain = new System.Windows.Forms.ComboBox();
            this.labelScope = new System.Windows.Forms.Label();
            this.comboScope = new System.Windows.Forms.ComboBox();
            this.checkMatchCase = new System.Windows.Forms.CheckBox();
            this.checkWholeWord = new System.Windows.Forms.CheckBox();
            this.listResults = new System.Windows.Forms.ListView();
            this.colScreen = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colObject = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colField = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colContent = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelQuery
            // 
            this.labelQuery.AutoSize = true;
            this.labelQuery.Location = new System.Drawing.Point(12, 16);
            this.labelQuery.Name = "labelQuery";
            this.labelQuery.Size = new System.Drawing.Size(60, 12);
            this.labelQuery.TabIndex = 0;
            this.labelQuery.Text = "Find what";
            // 
            // textQuery
            // 
            this.textQuery.Location = new System.Drawing.Point(90, 12);
            this.textQuery.Name = "textQuery";
            this.textQuery.Size = new System.Drawing.Size(360, 21);
            this.textQuery.TabIndex = 1;
            this.textQuery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textQuery_KeyDown);
            // 
            // buttonFind
            // 
            this.buttonFind.Location = new System.Drawing.Point(460, 11);
            this.buttonFind.Name = "buttonFind";
            this.buttonFind.Size = new System.Drawing.Size(80, 24);
            this.buttonFind.TabIndex = 2;
            this.buttonFind.Text = "Find";
            this.buttonFind.UseVisualStyleBackColor = true;
            this.buttonFind.Click += new System.EventHandler(this.buttonFind_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(546, 11);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 24);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelDomain
            // 
            this.labelDomain.AutoSize = true;
            this.labelDomain.Location = new System.Drawing.Point(12, 48);
            this.labelDomain.Name = "labelDomain";
            this.labelDomain.Size = new System.Drawing.Size(40, 12);
            this.labelDomain.TabIndex = 4;
            this.labelDomain.Text = "Target";
            // 
            // comboDomain
            // 
            this.comboDomain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDomain.FormattingEnabled = true;
            this.comboDomain.Location = new System.Drawing.Point(90, 45);
            this.comboDomain.Name = "comboDomain";
            this.comboDomain.Size = new System.Drawing.Size(140, 20);
            this.comboDomain.TabIndex = 5;
            // 
            // labelScope
            // 
            this.labelScope.AutoSize = true;
            this.labelScope.Location = new System.Drawing.Point(248, 48);
            this.labelScope.Name = "labelScope";
            this.labelScope.Size = new System.Drawing.Size(40, 12);
            this.labelScope.TabIndex = 6;
            this.labelScope.Text = "Scope";
            // 
            // comboScope
            // 
            this.comboScope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboScope.FormattingEnabled = true;
            this.comboScope.Location = new System.Drawing.Point(300, 45);
            this.comboScope.Name = "comboScope";
            this.comboScope.Size = new System.Drawing.Size(150, 20);
            this.comboScope.TabIndex = 7;
            // 
            // checkMatchCase
            // 
            this.checkMatchCase.AutoSize = true;
            this.checkMatchCase.Location = new System.Drawing.Point(92, 80);
            this.checkMatchCase.Name = "checkMatchCase";
            this.checkMatchCase.Size = new System.Drawing.Size(96, 16);
            this.checkMatchCase.TabIndex = 8;
            this.checkMatchCase.Text = "Match case";
            this.checkMatchCase.UseVisualStyleBackColor = true;
            // 
            // checkWholeWord
            // 
            this.checkWholeWord.AutoSize = true;
            this.checkWholeWord.Location = new System.Drawing.Point(230, 80);
            this.checkWholeWord.Name = "checkWholeWord";
            this.checkWholeWord.Size = new System.Drawing.Size(96, 16);
            this.checkWholeWord.TabIndex = 9;
            this.checkWholeWord.Text = "Whole word";
            this.checkWholeWord.UseVisualStyleBackColor = true;
            // 
            // listResults
            // 
            this.listResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.listResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colScreen,
            this.colObject,
            this.colField,
            this.colContent});
            this.listResults.FullRowSelect = true;
            this.listResults.GridLines = true;
            this.listResults.HideSelection = false;
            this.listResults.Location = new System.Drawing.Point(12, 110);
            this.listResults.Name = "listResults";
            this.listResults.Size = new System.Drawing.Size(614, 286);
            this.listResults.TabIndex = 10;
            this.listResults.UseCompatibleStateImageBehavior = false;
            this.listResults.View = System.Windows.Forms.View.Details;
            this.listResults.VirtualMode = true;
            this.listResults.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listResults_RetrieveVirtualItem);
            this.listResults.DoubleClick += new System.EventHandler(this.listResults_DoubleClick);
            // 
            // colScreen
            // 
            this.colScreen.Text = "Screen / File";
            this.colScreen.Width = 170;
            // 
            // colObject
            // 
            this.colObject.Text = "Element";
            this.colObject.Width = 130;
            // 
            // colField
            // 
            this.colField.Text = "Kind";
            this.colField.Width = 80;
            // 
            // colContent
            // 
            this.colContent.Text = "Content";
            this.colContent.Width = 210;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(12, 402);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(614, 10);
            this.progressBar.TabIndex = 11;
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 418);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(0, 12);
            this.labelStatus.TabIndex = 12;
            // 
            // FormFindInProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 441);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.listResults);
            this.Controls.Add(this.checkWholeWord);
            this.Controls.Add(this.checkMatchCase);
            this.Controls.Add(this.comboScope);
            this.Controls.Add(this.labelScope);
            this.Controls.Add(this.comboDomain);
            this.Controls.Add(this.labelDomain);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonFind);
            this.Controls.Add(this.textQuery);
            this.Controls.Add(this.labelQuery);
            this.MinimumSize = new System.Drawing.Size(520, 320);
            this.Name = "FormFindInProject";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find in Project";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFindInProject_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelQuery;
        private System.Windows.Forms.TextBox textQuery;
        private System.Windows.Forms.Button buttonFind;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelDomain;
        private System.Windows.Forms.ComboBox comboDomain;
        private System.Windows.Forms.Label labelScope;
        private System.Windows.Forms.ComboBox comboScope;
        private System.Windows.Forms.CheckBox checkMatchCase;
        private System.Windows.Forms.CheckBox checkWholeWord;
        private System.Windows.Forms.ListView listResults;
        private System.Windows.Forms.ColumnHeader colScreen;
        private System.Windows.Forms.ColumnHeader colObject;
        private System.Windows.Forms.ColumnHeader colField;
        private System.Windows.Forms.ColumnHeader colContent;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelStatus;

		static FormFindInProject dialogInstance = null;

		/// <summary>Single shared instance.</summary>
		public static void Run()
		{
			try
			{
				if (dialogInstance == null || dialogInstance.IsDisposed)
				{
					dialogInstance = new FormFindInProject();
					dialogInstance.Owner = (Form)SharedStudio.formMain;
					dialogInstance.Show();
				}
				else
				{
					if (dialogInstance.WindowState == FormWindowState.Minimized)
						dialogInstance.WindowState = FormWindowState.Normal;
					dialogInstance.BringToFront();
					dialogInstance.Activate();
				}
			}
			catch (Exception exception)
			{
				dialogInstance = null;
				try
				{
					System.Windows.Forms.MessageBox.Show(L("창을 열 수 없습니다.\n", "Cannot open the window.\n", "无法打开窗口。\n") + exception.Message);
				}
				catch { }
			}
		}
    }
}
