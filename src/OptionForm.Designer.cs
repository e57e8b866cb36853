namespace AffiliSearch {
	partial class OptionForm {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionForm));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.linkLabelCheckKakakuCom = new System.Windows.Forms.LinkLabel();
			this.textBoxKakakuCom = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.pictureBoxKakakuCom = new System.Windows.Forms.PictureBox();
			this.linkLabelKakakuCom = new System.Windows.Forms.LinkLabel();
			this.pictureBoxWarningStmx = new System.Windows.Forms.PictureBox();
			this.pictureBoxWarningAmazon = new System.Windows.Forms.PictureBox();
			this.pictureBoxWarningRakuten = new System.Windows.Forms.PictureBox();
			this.textBoxAmzSAK = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.linkLabelCheckAmazon2 = new System.Windows.Forms.LinkLabel();
			this.textBoxAmzAkID = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.linkLabelCheckRakuten = new System.Windows.Forms.LinkLabel();
			this.linkLabelCheckDennou = new System.Windows.Forms.LinkLabel();
			this.linkLabelCheckAmazon = new System.Windows.Forms.LinkLabel();
			this.textBoxDwsAC = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxRakutenID = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.linkLabelRakuten = new System.Windows.Forms.LinkLabel();
			this.textBoxAwsId = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.linkLabelAmazon = new System.Windows.Forms.LinkLabel();
			this.linkLabelDennou = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonUpdate = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxKakakuCom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarningStmx)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarningAmazon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarningRakuten)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Location = new System.Drawing.Point(3, 3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(480, 352);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.linkLabelCheckKakakuCom);
			this.tabPage1.Controls.Add(this.textBoxKakakuCom);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.pictureBoxKakakuCom);
			this.tabPage1.Controls.Add(this.linkLabelKakakuCom);
			this.tabPage1.Controls.Add(this.pictureBoxWarningStmx);
			this.tabPage1.Controls.Add(this.pictureBoxWarningAmazon);
			this.tabPage1.Controls.Add(this.pictureBoxWarningRakuten);
			this.tabPage1.Controls.Add(this.textBoxAmzSAK);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.linkLabelCheckAmazon2);
			this.tabPage1.Controls.Add(this.textBoxAmzAkID);
			this.tabPage1.Controls.Add(this.label9);
			this.tabPage1.Controls.Add(this.linkLabelCheckRakuten);
			this.tabPage1.Controls.Add(this.linkLabelCheckDennou);
			this.tabPage1.Controls.Add(this.linkLabelCheckAmazon);
			this.tabPage1.Controls.Add(this.textBoxDwsAC);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.textBoxRakutenID);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.linkLabelRakuten);
			this.tabPage1.Controls.Add(this.textBoxAwsId);
			this.tabPage1.Controls.Add(this.label4);
			this.tabPage1.Controls.Add(this.linkLabelAmazon);
			this.tabPage1.Controls.Add(this.linkLabelDennou);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(472, 326);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "ログイン情報";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// linkLabelCheckKakakuCom
			// 
			this.linkLabelCheckKakakuCom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelCheckKakakuCom.AutoSize = true;
			this.linkLabelCheckKakakuCom.Location = new System.Drawing.Point(433, 260);
			this.linkLabelCheckKakakuCom.Name = "linkLabelCheckKakakuCom";
			this.linkLabelCheckKakakuCom.Size = new System.Drawing.Size(29, 12);
			this.linkLabelCheckKakakuCom.TabIndex = 39;
			this.linkLabelCheckKakakuCom.TabStop = true;
			this.linkLabelCheckKakakuCom.Text = "確認";
			this.linkLabelCheckKakakuCom.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCheckKakakuCom_LinkClicked);
			// 
			// textBoxKakakuCom
			// 
			this.textBoxKakakuCom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxKakakuCom.Location = new System.Drawing.Point(183, 275);
			this.textBoxKakakuCom.Name = "textBoxKakakuCom";
			this.textBoxKakakuCom.Size = new System.Drawing.Size(281, 19);
			this.textBoxKakakuCom.TabIndex = 38;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(30, 278);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(85, 12);
			this.label5.TabIndex = 37;
			this.label5.Text = "APIアクセスキー：";
			// 
			// pictureBoxKakakuCom
			// 
			this.pictureBoxKakakuCom.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxKakakuCom.Image")));
			this.pictureBoxKakakuCom.Location = new System.Drawing.Point(60, 250);
			this.pictureBoxKakakuCom.Name = "pictureBoxKakakuCom";
			this.pictureBoxKakakuCom.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxKakakuCom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxKakakuCom.TabIndex = 36;
			this.pictureBoxKakakuCom.TabStop = false;
			this.pictureBoxKakakuCom.Visible = false;
			// 
			// linkLabelKakakuCom
			// 
			this.linkLabelKakakuCom.AutoSize = true;
			this.linkLabelKakakuCom.Location = new System.Drawing.Point(7, 254);
			this.linkLabelKakakuCom.Name = "linkLabelKakakuCom";
			this.linkLabelKakakuCom.Size = new System.Drawing.Size(52, 12);
			this.linkLabelKakakuCom.TabIndex = 35;
			this.linkLabelKakakuCom.TabStop = true;
			this.linkLabelKakakuCom.Text = "価格.com";
			this.linkLabelKakakuCom.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKakakuCom_LinkClicked);
			// 
			// pictureBoxWarningStmx
			// 
			this.pictureBoxWarningStmx.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarningStmx.Image")));
			this.pictureBoxWarningStmx.Location = new System.Drawing.Point(86, 199);
			this.pictureBoxWarningStmx.Name = "pictureBoxWarningStmx";
			this.pictureBoxWarningStmx.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxWarningStmx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxWarningStmx.TabIndex = 33;
			this.pictureBoxWarningStmx.TabStop = false;
			this.pictureBoxWarningStmx.Visible = false;
			// 
			// pictureBoxWarningAmazon
			// 
			this.pictureBoxWarningAmazon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarningAmazon.Image")));
			this.pictureBoxWarningAmazon.Location = new System.Drawing.Point(55, 78);
			this.pictureBoxWarningAmazon.Name = "pictureBoxWarningAmazon";
			this.pictureBoxWarningAmazon.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxWarningAmazon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxWarningAmazon.TabIndex = 32;
			this.pictureBoxWarningAmazon.TabStop = false;
			this.pictureBoxWarningAmazon.Visible = false;
			// 
			// pictureBoxWarningRakuten
			// 
			this.pictureBoxWarningRakuten.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxWarningRakuten.Image")));
			this.pictureBoxWarningRakuten.Location = new System.Drawing.Point(42, 34);
			this.pictureBoxWarningRakuten.Name = "pictureBoxWarningRakuten";
			this.pictureBoxWarningRakuten.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxWarningRakuten.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxWarningRakuten.TabIndex = 31;
			this.pictureBoxWarningRakuten.TabStop = false;
			this.pictureBoxWarningRakuten.Visible = false;
			// 
			// textBoxAmzSAK
			// 
			this.textBoxAmzSAK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxAmzSAK.Location = new System.Drawing.Point(183, 162);
			this.textBoxAmzSAK.Name = "textBoxAmzSAK";
			this.textBoxAmzSAK.Size = new System.Drawing.Size(281, 19);
			this.textBoxAmzSAK.TabIndex = 30;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(30, 165);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(119, 12);
			this.label10.TabIndex = 29;
			this.label10.Text = "シークレットアクセスキー：";
			// 
			// linkLabelCheckAmazon2
			// 
			this.linkLabelCheckAmazon2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelCheckAmazon2.AutoSize = true;
			this.linkLabelCheckAmazon2.Location = new System.Drawing.Point(433, 122);
			this.linkLabelCheckAmazon2.Name = "linkLabelCheckAmazon2";
			this.linkLabelCheckAmazon2.Size = new System.Drawing.Size(29, 12);
			this.linkLabelCheckAmazon2.TabIndex = 28;
			this.linkLabelCheckAmazon2.TabStop = true;
			this.linkLabelCheckAmazon2.Text = "確認";
			this.linkLabelCheckAmazon2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCheckAmazon2_LinkClicked);
			// 
			// textBoxAmzAkID
			// 
			this.textBoxAmzAkID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxAmzAkID.Location = new System.Drawing.Point(183, 137);
			this.textBoxAmzAkID.Name = "textBoxAmzAkID";
			this.textBoxAmzAkID.Size = new System.Drawing.Size(281, 19);
			this.textBoxAmzAkID.TabIndex = 27;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(30, 140);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(78, 12);
			this.label9.TabIndex = 26;
			this.label9.Text = "アクセスキーID：";
			// 
			// linkLabelCheckRakuten
			// 
			this.linkLabelCheckRakuten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelCheckRakuten.AutoSize = true;
			this.linkLabelCheckRakuten.Location = new System.Drawing.Point(433, 40);
			this.linkLabelCheckRakuten.Name = "linkLabelCheckRakuten";
			this.linkLabelCheckRakuten.Size = new System.Drawing.Size(29, 12);
			this.linkLabelCheckRakuten.TabIndex = 9;
			this.linkLabelCheckRakuten.TabStop = true;
			this.linkLabelCheckRakuten.Text = "確認";
			this.linkLabelCheckRakuten.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCheckRakuten_LinkClicked);
			// 
			// linkLabelCheckDennou
			// 
			this.linkLabelCheckDennou.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelCheckDennou.AutoSize = true;
			this.linkLabelCheckDennou.Location = new System.Drawing.Point(433, 203);
			this.linkLabelCheckDennou.Name = "linkLabelCheckDennou";
			this.linkLabelCheckDennou.Size = new System.Drawing.Size(29, 12);
			this.linkLabelCheckDennou.TabIndex = 17;
			this.linkLabelCheckDennou.TabStop = true;
			this.linkLabelCheckDennou.Text = "確認";
			this.linkLabelCheckDennou.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCheckDennou_LinkClicked);
			// 
			// linkLabelCheckAmazon
			// 
			this.linkLabelCheckAmazon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.linkLabelCheckAmazon.AutoSize = true;
			this.linkLabelCheckAmazon.Location = new System.Drawing.Point(433, 85);
			this.linkLabelCheckAmazon.Name = "linkLabelCheckAmazon";
			this.linkLabelCheckAmazon.Size = new System.Drawing.Size(29, 12);
			this.linkLabelCheckAmazon.TabIndex = 13;
			this.linkLabelCheckAmazon.TabStop = true;
			this.linkLabelCheckAmazon.Text = "確認";
			this.linkLabelCheckAmazon.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelCheckAmazon_LinkClicked);
			// 
			// textBoxDwsAC
			// 
			this.textBoxDwsAC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxDwsAC.Location = new System.Drawing.Point(183, 217);
			this.textBoxDwsAC.Name = "textBoxDwsAC";
			this.textBoxDwsAC.Size = new System.Drawing.Size(281, 19);
			this.textBoxDwsAC.TabIndex = 16;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(30, 224);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(74, 12);
			this.label7.TabIndex = 15;
			this.label7.Text = "アクセスコード：";
			// 
			// textBoxRakutenID
			// 
			this.textBoxRakutenID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxRakutenID.Location = new System.Drawing.Point(183, 55);
			this.textBoxRakutenID.Name = "textBoxRakutenID";
			this.textBoxRakutenID.Size = new System.Drawing.Size(281, 19);
			this.textBoxRakutenID.TabIndex = 8;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(30, 55);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(79, 12);
			this.label6.TabIndex = 7;
			this.label6.Text = "アフィリエイトID：";
			// 
			// linkLabelRakuten
			// 
			this.linkLabelRakuten.AutoSize = true;
			this.linkLabelRakuten.Location = new System.Drawing.Point(7, 34);
			this.linkLabelRakuten.Name = "linkLabelRakuten";
			this.linkLabelRakuten.Size = new System.Drawing.Size(29, 12);
			this.linkLabelRakuten.TabIndex = 3;
			this.linkLabelRakuten.TabStop = true;
			this.linkLabelRakuten.Text = "楽天";
			this.linkLabelRakuten.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRakuten_LinkClicked);
			// 
			// textBoxAwsId
			// 
			this.textBoxAwsId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxAwsId.Location = new System.Drawing.Point(183, 100);
			this.textBoxAwsId.Name = "textBoxAwsId";
			this.textBoxAwsId.Size = new System.Drawing.Size(281, 19);
			this.textBoxAwsId.TabIndex = 12;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(30, 103);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(73, 12);
			this.label4.TabIndex = 11;
			this.label4.Text = "トラッキングID：";
			// 
			// linkLabelAmazon
			// 
			this.linkLabelAmazon.AutoSize = true;
			this.linkLabelAmazon.Location = new System.Drawing.Point(7, 82);
			this.linkLabelAmazon.Name = "linkLabelAmazon";
			this.linkLabelAmazon.Size = new System.Drawing.Size(42, 12);
			this.linkLabelAmazon.TabIndex = 10;
			this.linkLabelAmazon.TabStop = true;
			this.linkLabelAmazon.Text = "アマゾン";
			this.linkLabelAmazon.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAmazon_LinkClicked);
			// 
			// linkLabelDennou
			// 
			this.linkLabelDennou.AutoSize = true;
			this.linkLabelDennou.Location = new System.Drawing.Point(6, 203);
			this.linkLabelDennou.Name = "linkLabelDennou";
			this.linkLabelDennou.Size = new System.Drawing.Size(74, 12);
			this.linkLabelDennou.TabIndex = 14;
			this.linkLabelDennou.TabStop = true;
			this.linkLabelDennou.Text = "電脳卸(stmx)";
			this.linkLabelDennou.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDennou_LinkClicked);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(7, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(84, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "各ASPのID設定";
			// 
			// buttonOk
			// 
			this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOk.Location = new System.Drawing.Point(242, 361);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 26;
			this.buttonOk.Text = "OK";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(404, 361);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 28;
			this.buttonCancel.Text = "閉じる(&C)";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonUpdate
			// 
			this.buttonUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonUpdate.Location = new System.Drawing.Point(323, 361);
			this.buttonUpdate.Name = "buttonUpdate";
			this.buttonUpdate.Size = new System.Drawing.Size(75, 23);
			this.buttonUpdate.TabIndex = 27;
			this.buttonUpdate.Text = "更新";
			this.buttonUpdate.UseVisualStyleBackColor = true;
			this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
			// 
			// OptionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(483, 396);
			this.Controls.Add(this.buttonUpdate);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.tabControl1);
			this.Name = "OptionForm";
			this.Text = "オプション設定";
			this.Load += new System.EventHandler(this.OptionForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxKakakuCom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarningStmx)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarningAmazon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarningRakuten)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel linkLabelDennou;
		private System.Windows.Forms.Button buttonUpdate;
		private System.Windows.Forms.LinkLabel linkLabelAmazon;
		private System.Windows.Forms.TextBox textBoxAwsId;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.LinkLabel linkLabelRakuten;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.LinkLabel linkLabelCheckAmazon;
		private System.Windows.Forms.LinkLabel linkLabelCheckDennou;
		private System.Windows.Forms.LinkLabel linkLabelCheckRakuten;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.LinkLabel linkLabelCheckAmazon2;
		private System.Windows.Forms.TextBox textBoxAmzSAK;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.PictureBox pictureBoxWarningStmx;
		private System.Windows.Forms.PictureBox pictureBoxWarningAmazon;
		private System.Windows.Forms.PictureBox pictureBoxWarningRakuten;
		private System.Windows.Forms.LinkLabel linkLabelKakakuCom;
		private System.Windows.Forms.PictureBox pictureBoxKakakuCom;
		private System.Windows.Forms.LinkLabel linkLabelCheckKakakuCom;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.TextBox textBoxKakakuCom;
		public System.Windows.Forms.TextBox textBoxAmzAkID;
		public System.Windows.Forms.TextBox textBoxDwsAC;
		public System.Windows.Forms.TextBox textBoxRakutenID;
	}
}
