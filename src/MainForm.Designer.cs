namespace AffiliSearch
{
    partial class MainForm
    {
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStripSagasu = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelBrowser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelWarningImage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelDataGridView = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripContainer2 = new System.Windows.Forms.ToolStripContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBoxASP = new System.Windows.Forms.GroupBox();
            this.radioButtonRakuten = new System.Windows.Forms.RadioButton();
            this.radioButtonAmazon = new System.Windows.Forms.RadioButton();
            this.radioButtonDennou = new System.Windows.Forms.RadioButton();
            this.radioButtonKakaku = new System.Windows.Forms.RadioButton();
            this.groupBoxShohin = new System.Windows.Forms.GroupBox();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.labelCategory = new System.Windows.Forms.Label();
            this.comboBoxCategory = new System.Windows.Forms.ComboBox();
            this.labelSort = new System.Windows.Forms.Label();
            this.comboBoxSort = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonUp = new System.Windows.Forms.Button();
            this.buttonDown = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.listViewSelect = new System.Windows.Forms.ListView();
            this.columnHeaderSyohin = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.選択項目を削除DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.一覧をクリアDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.全て選択AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全て選択解除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.productNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.image = new System.Windows.Forms.DataGridViewImageColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.すべてチェックCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.webBrowserDetail = new System.Windows.Forms.WebBrowser();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxBunkatsu = new System.Windows.Forms.ComboBox();
            this.comboBoxItem1 = new System.Windows.Forms.ComboBox();
            this.comboBoxItem2 = new System.Windows.Forms.ComboBox();
            this.comboBoxItem3 = new System.Windows.Forms.ComboBox();
            this.pictureBoxBunkatsu = new System.Windows.Forms.PictureBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.numericUpDownColums = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxBorderStyle = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.numericUpDownBold = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonBorderColor = new System.Windows.Forms.Button();
            this.checkBoxUchiwaku = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxImageSize = new System.Windows.Forms.ComboBox();
            this.checkBoxThumbnail = new System.Windows.Forms.CheckBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxManufacturer = new System.Windows.Forms.CheckBox();
            this.checkBoxHasso = new System.Windows.Forms.CheckBox();
            this.checkBoxKakaku = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxKakaku1 = new System.Windows.Forms.CheckBox();
            this.checkBoxKakaku2 = new System.Windows.Forms.CheckBox();
            this.checkBoxKakaku3 = new System.Windows.Forms.CheckBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.checkBoxLink = new System.Windows.Forms.CheckBox();
            this.groupBoxHtmlSource = new System.Windows.Forms.GroupBox();
            this.textBoxHtmlSource = new System.Windows.Forms.TextBox();
            this.buttonOutput = new System.Windows.Forms.Button();
            this.buttonClipboard = new System.Windows.Forms.Button();
            this.webBrowserPreview = new System.Windows.Forms.WebBrowser();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.開くOToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ファイルの保存SToolStripButton = new System.Windows.Forms.ToolStripSplitButton();
            this.hTMLソースを保存HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.選択一覧を保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ヘルプLToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.開くOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.上書き保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hTMLソースの保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.選択一覧の保存SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ツールTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.オプションOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.インデックスIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.バージョン情報AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStripContainer2.ContentPanel.SuspendLayout();
            this.toolStripContainer2.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxASP.SuspendLayout();
            this.groupBoxShohin.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBunkatsu)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColums)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBold)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            this.tabPage9.SuspendLayout();
            this.groupBoxHtmlSource.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStripSagasu);
            this.toolStripContainer1.ContentPanel.Controls.Add(this.toolStripContainer2);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(1000, 654);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(1000, 700);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            // 
            // statusStripSagasu
            // 
            this.statusStripSagasu.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStripSagasu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelBrowser,
            this.toolStripStatusLabelWarningImage,
            this.toolStripStatusLabelDataGridView});
            this.statusStripSagasu.Location = new System.Drawing.Point(0, 0);
            this.statusStripSagasu.Name = "statusStripSagasu";
            this.statusStripSagasu.Size = new System.Drawing.Size(1000, 22);
            this.statusStripSagasu.TabIndex = 0;
            // 
            // toolStripStatusLabelBrowser
            // 
            this.toolStripStatusLabelBrowser.Name = "toolStripStatusLabelBrowser";
            this.toolStripStatusLabelBrowser.Size = new System.Drawing.Size(885, 17);
            this.toolStripStatusLabelBrowser.Spring = true;
            this.toolStripStatusLabelBrowser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelWarningImage
            // 
            this.toolStripStatusLabelWarningImage.Name = "toolStripStatusLabelWarningImage";
            this.toolStripStatusLabelWarningImage.Size = new System.Drawing.Size(0, 17);
            this.toolStripStatusLabelWarningImage.Visible = false;
            // 
            // toolStripStatusLabelDataGridView
            // 
            this.toolStripStatusLabelDataGridView.Name = "toolStripStatusLabelDataGridView";
            this.toolStripStatusLabelDataGridView.Size = new System.Drawing.Size(100, 17);
            this.toolStripStatusLabelDataGridView.Visible = false;
            // 
            // toolStripContainer2
            // 
            this.toolStripContainer2.ContentPanel.Controls.Add(this.splitContainer1);
            this.toolStripContainer2.ContentPanel.Size = new System.Drawing.Size(1000, 605);
            this.toolStripContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer2.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer2.Name = "toolStripContainer2";
            this.toolStripContainer2.Size = new System.Drawing.Size(1000, 630);
            this.toolStripContainer2.TabIndex = 0;
            this.toolStripContainer2.TopToolStripPanel.Controls.Add(this.toolStrip1);
            this.toolStripContainer2.TopToolStripPanel.Controls.Add(this.bindingNavigator1);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxASP);
            this.splitContainer1.Panel1.Controls.Add(this.groupBoxShohin);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.buttonUp);
            this.splitContainer1.Panel1.Controls.Add(this.buttonDown);
            this.splitContainer1.Panel1.Controls.Add(this.buttonDelete);
            this.splitContainer1.Panel1.Controls.Add(this.buttonClear);
            this.splitContainer1.Panel1.Controls.Add(this.listViewSelect);
            this.splitContainer1.Panel1.Resize += new System.EventHandler(this.splitContainer1_Panel1_Resize);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 605);
            this.splitContainer1.SplitterDistance = 260;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBoxASP
            // 
            this.groupBoxASP.Controls.Add(this.radioButtonRakuten);
            this.groupBoxASP.Controls.Add(this.radioButtonAmazon);
            this.groupBoxASP.Controls.Add(this.radioButtonDennou);
            this.groupBoxASP.Controls.Add(this.radioButtonKakaku);
            this.groupBoxASP.Location = new System.Drawing.Point(8, 8);
            this.groupBoxASP.Name = "groupBoxASP";
            this.groupBoxASP.Size = new System.Drawing.Size(244, 72);
            this.groupBoxASP.TabIndex = 0;
            this.groupBoxASP.TabStop = false;
            this.groupBoxASP.Text = "検索サービス";
            // 
            // radioButtonRakuten
            // 
            this.radioButtonRakuten.AutoSize = true;
            this.radioButtonRakuten.Checked = true;
            this.radioButtonRakuten.Location = new System.Drawing.Point(12, 20);
            this.radioButtonRakuten.Name = "radioButtonRakuten";
            this.radioButtonRakuten.Size = new System.Drawing.Size(47, 16);
            this.radioButtonRakuten.TabIndex = 0;
            this.radioButtonRakuten.TabStop = true;
            this.radioButtonRakuten.Text = "楽天";
            this.radioButtonRakuten.Click += new System.EventHandler(this.radioButtonRakuten_Click);
            // 
            // radioButtonAmazon
            // 
            this.radioButtonAmazon.AutoSize = true;
            this.radioButtonAmazon.Location = new System.Drawing.Point(120, 20);
            this.radioButtonAmazon.Name = "radioButtonAmazon";
            this.radioButtonAmazon.Size = new System.Drawing.Size(62, 16);
            this.radioButtonAmazon.TabIndex = 1;
            this.radioButtonAmazon.Text = "Amazon";
            this.radioButtonAmazon.Click += new System.EventHandler(this.radioButtonAmazon_Click);
            // 
            // radioButtonDennou
            // 
            this.radioButtonDennou.AutoSize = true;
            this.radioButtonDennou.Location = new System.Drawing.Point(12, 44);
            this.radioButtonDennou.Name = "radioButtonDennou";
            this.radioButtonDennou.Size = new System.Drawing.Size(59, 16);
            this.radioButtonDennou.TabIndex = 2;
            this.radioButtonDennou.Text = "電脳卸";
            this.radioButtonDennou.Click += new System.EventHandler(this.radioButtonDennou_Click);
            // 
            // radioButtonKakaku
            // 
            this.radioButtonKakaku.AutoSize = true;
            this.radioButtonKakaku.Location = new System.Drawing.Point(120, 44);
            this.radioButtonKakaku.Name = "radioButtonKakaku";
            this.radioButtonKakaku.Size = new System.Drawing.Size(68, 16);
            this.radioButtonKakaku.TabIndex = 3;
            this.radioButtonKakaku.Text = "価格.com";
            this.radioButtonKakaku.Click += new System.EventHandler(this.radioButtonKakaku_Click);
            // 
            // groupBoxShohin
            // 
            this.groupBoxShohin.Controls.Add(this.textBoxSearch);
            this.groupBoxShohin.Controls.Add(this.buttonSearch);
            this.groupBoxShohin.Controls.Add(this.labelCategory);
            this.groupBoxShohin.Controls.Add(this.comboBoxCategory);
            this.groupBoxShohin.Controls.Add(this.labelSort);
            this.groupBoxShohin.Controls.Add(this.comboBoxSort);
            this.groupBoxShohin.Location = new System.Drawing.Point(8, 86);
            this.groupBoxShohin.Name = "groupBoxShohin";
            this.groupBoxShohin.Size = new System.Drawing.Size(244, 162);
            this.groupBoxShohin.TabIndex = 1;
            this.groupBoxShohin.TabStop = false;
            this.groupBoxShohin.Text = "商品名";
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Location = new System.Drawing.Point(10, 20);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(224, 19);
            this.textBoxSearch.TabIndex = 0;
            this.textBoxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSearch_KeyDown);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(160, 45);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(74, 23);
            this.buttonSearch.TabIndex = 1;
            this.buttonSearch.Text = "検索";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // labelCategory
            // 
            this.labelCategory.AutoSize = true;
            this.labelCategory.Location = new System.Drawing.Point(10, 72);
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Size = new System.Drawing.Size(47, 12);
            this.labelCategory.Text = "カテゴリ";
            // 
            // comboBoxCategory
            // 
            this.comboBoxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCategory.Location = new System.Drawing.Point(10, 88);
            this.comboBoxCategory.Name = "comboBoxCategory";
            this.comboBoxCategory.Size = new System.Drawing.Size(224, 20);
            this.comboBoxCategory.TabIndex = 2;
            this.comboBoxCategory.SelectedIndexChanged += new System.EventHandler(this.comboBoxCategory_SelectedIndexChanged);
            // 
            // labelSort
            // 
            this.labelSort.AutoSize = true;
            this.labelSort.Location = new System.Drawing.Point(10, 114);
            this.labelSort.Name = "labelSort";
            this.labelSort.Size = new System.Drawing.Size(41, 12);
            this.labelSort.Text = "並び順";
            // 
            // comboBoxSort
            // 
            this.comboBoxSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSort.Location = new System.Drawing.Point(10, 130);
            this.comboBoxSort.Name = "comboBoxSort";
            this.comboBoxSort.Size = new System.Drawing.Size(224, 20);
            this.comboBoxSort.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 256);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.Text = "選択した商品";
            // 
            // buttonUp
            // 
            this.buttonUp.Enabled = false;
            this.buttonUp.Location = new System.Drawing.Point(8, 274);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(56, 23);
            this.buttonUp.TabIndex = 2;
            this.buttonUp.Text = "上へ";
            this.toolTip1.SetToolTip(this.buttonUp, "選択した商品を上へ移動します");
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Enabled = false;
            this.buttonDown.Location = new System.Drawing.Point(68, 274);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(56, 23);
            this.buttonDown.TabIndex = 3;
            this.buttonDown.Text = "下へ";
            this.toolTip1.SetToolTip(this.buttonDown, "選択した商品を下へ移動します");
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Enabled = false;
            this.buttonDelete.Location = new System.Drawing.Point(128, 274);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(56, 23);
            this.buttonDelete.TabIndex = 4;
            this.buttonDelete.Text = "削除";
            this.toolTip1.SetToolTip(this.buttonDelete, "選択した商品を一覧から削除します");
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Enabled = false;
            this.buttonClear.Location = new System.Drawing.Point(188, 274);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(56, 23);
            this.buttonClear.TabIndex = 5;
            this.buttonClear.Text = "クリア";
            this.toolTip1.SetToolTip(this.buttonClear, "一覧をクリアします");
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // listViewSelect
            // 
            this.listViewSelect.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSyohin});
            this.listViewSelect.ContextMenuStrip = this.contextMenuStrip2;
            this.listViewSelect.FullRowSelect = true;
            this.listViewSelect.HideSelection = false;
            this.listViewSelect.LabelEdit = true;
            this.listViewSelect.Location = new System.Drawing.Point(8, 302);
            this.listViewSelect.Name = "listViewSelect";
            this.listViewSelect.Size = new System.Drawing.Size(244, 295);
            this.listViewSelect.TabIndex = 6;
            this.listViewSelect.UseCompatibleStateImageBehavior = false;
            this.listViewSelect.View = System.Windows.Forms.View.Details;
            this.listViewSelect.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewSelect_AfterLabelEdit);
            this.listViewSelect.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewSelect_ItemSelectionChanged);
            this.listViewSelect.SizeChanged += new System.EventHandler(this.listViewSelect_SizeChanged);
            this.listViewSelect.Click += new System.EventHandler(this.listViewSelect_Click);
            this.listViewSelect.DoubleClick += new System.EventHandler(this.listViewSelect_DoubleClick);
            this.listViewSelect.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewSelect_KeyUp);
            // 
            // columnHeaderSyohin
            // 
            this.columnHeaderSyohin.Text = "商品名";
            this.columnHeaderSyohin.Width = 219;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.選択項目を削除DToolStripMenuItem,
            this.一覧をクリアDToolStripMenuItem,
            this.toolStripSeparator4,
            this.全て選択AToolStripMenuItem,
            this.全て選択解除ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            // 
            // 選択項目を削除DToolStripMenuItem
            // 
            this.選択項目を削除DToolStripMenuItem.Enabled = false;
            this.選択項目を削除DToolStripMenuItem.Name = "選択項目を削除DToolStripMenuItem";
            this.選択項目を削除DToolStripMenuItem.Text = "選択項目を削除(&D)";
            this.選択項目を削除DToolStripMenuItem.Click += new System.EventHandler(this.選択項目を削除DToolStripMenuItem_Click);
            // 
            // 一覧をクリアDToolStripMenuItem
            // 
            this.一覧をクリアDToolStripMenuItem.Enabled = false;
            this.一覧をクリアDToolStripMenuItem.Name = "一覧をクリアDToolStripMenuItem";
            this.一覧をクリアDToolStripMenuItem.Text = "一覧をクリア(&C)";
            this.一覧をクリアDToolStripMenuItem.Click += new System.EventHandler(this.一覧をクリアCToolStripMenuItem_Click);
            // 
            // 全て選択AToolStripMenuItem
            // 
            this.全て選択AToolStripMenuItem.Enabled = false;
            this.全て選択AToolStripMenuItem.Name = "全て選択AToolStripMenuItem";
            this.全て選択AToolStripMenuItem.Text = "全て選択(&A)";
            this.全て選択AToolStripMenuItem.Click += new System.EventHandler(this.全て選択AToolStripMenuItem_Click);
            // 
            // 全て選択解除ToolStripMenuItem
            // 
            this.全て選択解除ToolStripMenuItem.Enabled = false;
            this.全て選択解除ToolStripMenuItem.Name = "全て選択解除ToolStripMenuItem";
            this.全て選択解除ToolStripMenuItem.Text = "全て選択解除";
            this.全て選択解除ToolStripMenuItem.Click += new System.EventHandler(this.全て選択解除ToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(736, 605);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(728, 579);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "検索結果";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.dataGridView1);
            this.splitContainer2.Panel2.Controls.Add(this.webBrowserDetail);
            this.splitContainer2.Size = new System.Drawing.Size(728, 579);
            this.splitContainer2.SplitterDistance = 380;
            this.splitContainer2.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.productNameDataGridViewTextBoxColumn,
            this.priceDataGridViewTextBoxColumn,
            this.id,
            this.image});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 64;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(728, 380);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.FalseValue = "false";
            this.Column1.HeaderText = "選択";
            this.Column1.Name = "Column1";
            this.Column1.TrueValue = "true";
            this.Column1.Width = 40;
            // 
            // productNameDataGridViewTextBoxColumn
            // 
            this.productNameDataGridViewTextBoxColumn.DataPropertyName = "productName";
            this.productNameDataGridViewTextBoxColumn.HeaderText = "商品名";
            this.productNameDataGridViewTextBoxColumn.Name = "productNameDataGridViewTextBoxColumn";
            this.productNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.productNameDataGridViewTextBoxColumn.Width = 400;
            // 
            // priceDataGridViewTextBoxColumn
            // 
            this.priceDataGridViewTextBoxColumn.DataPropertyName = "price";
            this.priceDataGridViewTextBoxColumn.HeaderText = "価格";
            this.priceDataGridViewTextBoxColumn.Name = "priceDataGridViewTextBoxColumn";
            this.priceDataGridViewTextBoxColumn.ReadOnly = true;
            this.priceDataGridViewTextBoxColumn.Width = 90;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // image
            // 
            this.image.DataPropertyName = "image";
            this.image.HeaderText = "画像";
            this.image.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.image.Name = "image";
            this.image.ReadOnly = true;
            this.image.Width = 90;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.すべてチェックCToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // すべてチェックCToolStripMenuItem
            // 
            this.すべてチェックCToolStripMenuItem.Name = "すべてチェックCToolStripMenuItem";
            this.すべてチェックCToolStripMenuItem.Text = "すべてチェック(&C)";
            this.すべてチェックCToolStripMenuItem.Click += new System.EventHandler(this.すべてチェックCToolStripMenuItem_Click);
            // 
            // webBrowserDetail
            // 
            this.webBrowserDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserDetail.Location = new System.Drawing.Point(0, 0);
            this.webBrowserDetail.Name = "webBrowserDetail";
            this.webBrowserDetail.Size = new System.Drawing.Size(728, 195);
            this.webBrowserDetail.TabIndex = 0;
            this.webBrowserDetail.StatusTextChanged += new System.EventHandler(this.webBrowserDetail_StatusTextChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(728, 579);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "広告作成";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.tabControl2);
            this.splitContainer3.Panel1.Controls.Add(this.groupBoxHtmlSource);
            this.splitContainer3.Panel2.Controls.Add(this.webBrowserPreview);
            this.splitContainer3.Size = new System.Drawing.Size(728, 579);
            this.splitContainer3.SplitterDistance = 340;
            this.splitContainer3.TabIndex = 0;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Controls.Add(this.tabPage9);
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(460, 200);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Controls.Add(this.comboBoxBunkatsu);
            this.tabPage3.Controls.Add(this.comboBoxItem1);
            this.tabPage3.Controls.Add(this.comboBoxItem2);
            this.tabPage3.Controls.Add(this.comboBoxItem3);
            this.tabPage3.Controls.Add(this.pictureBoxBunkatsu);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(452, 174);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "分割";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.Text = "分割方法";
            // 
            // comboBoxBunkatsu
            // 
            this.comboBoxBunkatsu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBunkatsu.Items.AddRange(new object[] {
            "左右",
            "上下",
            "上左右下",
            "上下左右",
            "分割なし"});
            this.comboBoxBunkatsu.Location = new System.Drawing.Point(8, 28);
            this.comboBoxBunkatsu.Name = "comboBoxBunkatsu";
            this.comboBoxBunkatsu.Size = new System.Drawing.Size(100, 20);
            this.comboBoxBunkatsu.TabIndex = 0;
            this.comboBoxBunkatsu.SelectedIndexChanged += new System.EventHandler(this.comboBoxBunkatsu_SelectedIndexChanged);
            // 
            // comboBoxItem1
            // 
            this.comboBoxItem1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxItem1.Items.AddRange(new object[] {
            "画像",
            "商品情報",
            "詳細説明"});
            this.comboBoxItem1.Location = new System.Drawing.Point(140, 20);
            this.comboBoxItem1.Name = "comboBoxItem1";
            this.comboBoxItem1.Size = new System.Drawing.Size(80, 20);
            this.comboBoxItem1.TabIndex = 1;
            this.comboBoxItem1.SelectedIndexChanged += new System.EventHandler(this.comboBoxItem1_SelectedIndexChanged);
            // 
            // comboBoxItem2
            // 
            this.comboBoxItem2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxItem2.Items.AddRange(new object[] {
            "画像",
            "商品情報",
            "詳細説明"});
            this.comboBoxItem2.Location = new System.Drawing.Point(240, 20);
            this.comboBoxItem2.Name = "comboBoxItem2";
            this.comboBoxItem2.Size = new System.Drawing.Size(80, 20);
            this.comboBoxItem2.TabIndex = 2;
            this.comboBoxItem2.SelectedIndexChanged += new System.EventHandler(this.comboBoxItem2_SelectedIndexChanged);
            // 
            // comboBoxItem3
            // 
            this.comboBoxItem3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxItem3.Items.AddRange(new object[] {
            "画像",
            "商品情報",
            "詳細説明"});
            this.comboBoxItem3.Location = new System.Drawing.Point(190, 120);
            this.comboBoxItem3.Name = "comboBoxItem3";
            this.comboBoxItem3.Size = new System.Drawing.Size(80, 20);
            this.comboBoxItem3.TabIndex = 3;
            this.comboBoxItem3.SelectedIndexChanged += new System.EventHandler(this.comboBoxItem3_SelectedIndexChanged);
            // 
            // pictureBoxBunkatsu
            // 
            this.pictureBoxBunkatsu.Location = new System.Drawing.Point(130, 10);
            this.pictureBoxBunkatsu.Name = "pictureBoxBunkatsu";
            this.pictureBoxBunkatsu.Size = new System.Drawing.Size(200, 150);
            this.pictureBoxBunkatsu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBunkatsu.TabStop = false;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label2);
            this.tabPage4.Controls.Add(this.numericUpDownColums);
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(452, 174);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "表";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.Text = "列の数";
            // 
            // numericUpDownColums
            // 
            this.numericUpDownColums.Location = new System.Drawing.Point(70, 10);
            this.numericUpDownColums.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownColums.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownColums.Name = "numericUpDownColums";
            this.numericUpDownColums.Size = new System.Drawing.Size(50, 19);
            this.numericUpDownColums.TabIndex = 0;
            this.numericUpDownColums.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownColums.ValueChanged += new System.EventHandler(this.numericUpDownColums_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.comboBoxBorderStyle);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.numericUpDownBold);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.buttonBorderColor);
            this.groupBox3.Controls.Add(this.checkBoxUchiwaku);
            this.groupBox3.Location = new System.Drawing.Point(8, 40);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(300, 126);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "罫線";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.Text = "種類";
            // 
            // comboBoxBorderStyle
            // 
            this.comboBoxBorderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBorderStyle.Items.AddRange(new object[] {
            "線無し",
            "点線",
            "粗い点線",
            "実線",
            "二重線",
            "谷線",
            "山線",
            "内線",
            "外線"});
            this.comboBoxBorderStyle.Location = new System.Drawing.Point(60, 18);
            this.comboBoxBorderStyle.Name = "comboBoxBorderStyle";
            this.comboBoxBorderStyle.Size = new System.Drawing.Size(100, 20);
            this.comboBoxBorderStyle.TabIndex = 0;
            this.comboBoxBorderStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxBorderStyle_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.Text = "太さ";
            // 
            // numericUpDownBold
            // 
            this.numericUpDownBold.Location = new System.Drawing.Point(60, 44);
            this.numericUpDownBold.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownBold.Name = "numericUpDownBold";
            this.numericUpDownBold.Size = new System.Drawing.Size(50, 19);
            this.numericUpDownBold.TabIndex = 1;
            this.numericUpDownBold.ValueChanged += new System.EventHandler(this.numericUpDownBold_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 74);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.Text = "色";
            // 
            // buttonBorderColor
            // 
            this.buttonBorderColor.Location = new System.Drawing.Point(60, 69);
            this.buttonBorderColor.Name = "buttonBorderColor";
            this.buttonBorderColor.Size = new System.Drawing.Size(50, 23);
            this.buttonBorderColor.TabIndex = 2;
            this.buttonBorderColor.Click += new System.EventHandler(this.buttonBorderColor_Click);
            // 
            // checkBoxUchiwaku
            // 
            this.checkBoxUchiwaku.AutoSize = true;
            this.checkBoxUchiwaku.Location = new System.Drawing.Point(10, 100);
            this.checkBoxUchiwaku.Name = "checkBoxUchiwaku";
            this.checkBoxUchiwaku.Size = new System.Drawing.Size(108, 16);
            this.checkBoxUchiwaku.TabIndex = 3;
            this.checkBoxUchiwaku.Text = "商品ごとに罫線";
            this.checkBoxUchiwaku.CheckedChanged += new System.EventHandler(this.checkBoxUchiwaku_CheckedChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label4);
            this.tabPage5.Controls.Add(this.comboBoxImageSize);
            this.tabPage5.Controls.Add(this.checkBoxThumbnail);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(452, 174);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "画像";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 12);
            this.label4.Text = "画像サイズ";
            // 
            // comboBoxImageSize
            // 
            this.comboBoxImageSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxImageSize.Items.AddRange(new object[] {
            "小",
            "中",
            "大"});
            this.comboBoxImageSize.Location = new System.Drawing.Point(90, 10);
            this.comboBoxImageSize.Name = "comboBoxImageSize";
            this.comboBoxImageSize.Size = new System.Drawing.Size(60, 20);
            this.comboBoxImageSize.TabIndex = 0;
            this.comboBoxImageSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxImageSize_SelectedIndexChanged);
            // 
            // checkBoxThumbnail
            // 
            this.checkBoxThumbnail.AutoSize = true;
            this.checkBoxThumbnail.Location = new System.Drawing.Point(8, 40);
            this.checkBoxThumbnail.Name = "checkBoxThumbnail";
            this.checkBoxThumbnail.Size = new System.Drawing.Size(204, 16);
            this.checkBoxThumbnail.TabIndex = 1;
            this.checkBoxThumbnail.Text = "マウスを乗せると大きな画像を表示";
            this.checkBoxThumbnail.CheckedChanged += new System.EventHandler(this.checkBoxThumbnail_CheckedChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label5);
            this.tabPage6.Controls.Add(this.numericUpDown1);
            this.tabPage6.Controls.Add(this.label6);
            this.tabPage6.Controls.Add(this.groupBox1);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(452, 174);
            this.tabPage6.TabIndex = 3;
            this.tabPage6.Text = "商品情報";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.Text = "文字サイズ";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(90, 10);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(50, 19);
            this.numericUpDown1.TabIndex = 0;
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(146, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 12);
            this.label6.Text = "(0: 指定しない)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxManufacturer);
            this.groupBox1.Controls.Add(this.checkBoxHasso);
            this.groupBox1.Controls.Add(this.checkBoxKakaku);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(8, 36);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 130);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "表示する項目";
            // 
            // checkBoxManufacturer
            // 
            this.checkBoxManufacturer.AutoSize = true;
            this.checkBoxManufacturer.Checked = true;
            this.checkBoxManufacturer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxManufacturer.Location = new System.Drawing.Point(10, 18);
            this.checkBoxManufacturer.Name = "checkBoxManufacturer";
            this.checkBoxManufacturer.Size = new System.Drawing.Size(111, 16);
            this.checkBoxManufacturer.TabIndex = 0;
            this.checkBoxManufacturer.Text = "メーカー・販売店";
            this.checkBoxManufacturer.CheckedChanged += new System.EventHandler(this.checkBoxManufacturer_CheckedChanged);
            // 
            // checkBoxHasso
            // 
            this.checkBoxHasso.AutoSize = true;
            this.checkBoxHasso.Checked = true;
            this.checkBoxHasso.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxHasso.Location = new System.Drawing.Point(10, 40);
            this.checkBoxHasso.Name = "checkBoxHasso";
            this.checkBoxHasso.Size = new System.Drawing.Size(48, 16);
            this.checkBoxHasso.TabIndex = 1;
            this.checkBoxHasso.Text = "発送";
            this.checkBoxHasso.CheckedChanged += new System.EventHandler(this.checkBoxHasso_CheckedChanged);
            // 
            // checkBoxKakaku
            // 
            this.checkBoxKakaku.AutoSize = true;
            this.checkBoxKakaku.Checked = true;
            this.checkBoxKakaku.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxKakaku.Location = new System.Drawing.Point(10, 62);
            this.checkBoxKakaku.Name = "checkBoxKakaku";
            this.checkBoxKakaku.Size = new System.Drawing.Size(48, 16);
            this.checkBoxKakaku.TabIndex = 2;
            this.checkBoxKakaku.Text = "価格";
            this.checkBoxKakaku.CheckedChanged += new System.EventHandler(this.checkBoxKakaku_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxKakaku1);
            this.groupBox2.Controls.Add(this.checkBoxKakaku2);
            this.groupBox2.Controls.Add(this.checkBoxKakaku3);
            this.groupBox2.Location = new System.Drawing.Point(140, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(150, 90);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "価格の種類";
            // 
            // checkBoxKakaku1
            // 
            this.checkBoxKakaku1.AutoSize = true;
            this.checkBoxKakaku1.Checked = true;
            this.checkBoxKakaku1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxKakaku1.Location = new System.Drawing.Point(10, 18);
            this.checkBoxKakaku1.Name = "checkBoxKakaku1";
            this.checkBoxKakaku1.Size = new System.Drawing.Size(72, 16);
            this.checkBoxKakaku1.TabIndex = 0;
            this.checkBoxKakaku1.Text = "通常価格";
            this.checkBoxKakaku1.CheckedChanged += new System.EventHandler(this.checkBoxKakaku1_CheckedChanged);
            // 
            // checkBoxKakaku2
            // 
            this.checkBoxKakaku2.AutoSize = true;
            this.checkBoxKakaku2.Location = new System.Drawing.Point(10, 40);
            this.checkBoxKakaku2.Name = "checkBoxKakaku2";
            this.checkBoxKakaku2.Size = new System.Drawing.Size(96, 16);
            this.checkBoxKakaku2.TabIndex = 1;
            this.checkBoxKakaku2.Text = "新品最安価格";
            this.checkBoxKakaku2.CheckedChanged += new System.EventHandler(this.checkBoxKakaku2_CheckedChanged);
            // 
            // checkBoxKakaku3
            // 
            this.checkBoxKakaku3.AutoSize = true;
            this.checkBoxKakaku3.Location = new System.Drawing.Point(10, 62);
            this.checkBoxKakaku3.Name = "checkBoxKakaku3";
            this.checkBoxKakaku3.Size = new System.Drawing.Size(96, 16);
            this.checkBoxKakaku3.TabIndex = 2;
            this.checkBoxKakaku3.Text = "中古最安価格";
            this.checkBoxKakaku3.CheckedChanged += new System.EventHandler(this.checkBoxKakaku3_CheckedChanged);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.label8);
            this.tabPage7.Controls.Add(this.numericUpDown2);
            this.tabPage7.Controls.Add(this.label9);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(452, 174);
            this.tabPage7.TabIndex = 4;
            this.tabPage7.Text = "詳細説明";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.Text = "文字サイズ";
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new System.Drawing.Point(90, 10);
            this.numericUpDown2.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(50, 19);
            this.numericUpDown2.TabIndex = 0;
            this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(146, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 12);
            this.label9.Text = "(0: 指定しない)";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.label12);
            this.tabPage9.Controls.Add(this.checkBoxLink);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(452, 174);
            this.tabPage9.TabIndex = 5;
            this.tabPage9.Text = "リンク";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(221, 12);
            this.label12.Text = "広告の右下に作成ツールのリンクを表示します";
            // 
            // checkBoxLink
            // 
            this.checkBoxLink.AutoSize = true;
            this.checkBoxLink.Checked = true;
            this.checkBoxLink.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLink.Location = new System.Drawing.Point(8, 36);
            this.checkBoxLink.Name = "checkBoxLink";
            this.checkBoxLink.Size = new System.Drawing.Size(96, 16);
            this.checkBoxLink.TabIndex = 0;
            this.checkBoxLink.Text = "リンクを表示";
            this.checkBoxLink.CheckedChanged += new System.EventHandler(this.checkBoxLink_CheckedChanged);
            // 
            // groupBoxHtmlSource
            // 
            this.groupBoxHtmlSource.Controls.Add(this.textBoxHtmlSource);
            this.groupBoxHtmlSource.Controls.Add(this.buttonOutput);
            this.groupBoxHtmlSource.Controls.Add(this.buttonClipboard);
            this.groupBoxHtmlSource.Location = new System.Drawing.Point(3, 208);
            this.groupBoxHtmlSource.Name = "groupBoxHtmlSource";
            this.groupBoxHtmlSource.Size = new System.Drawing.Size(710, 128);
            this.groupBoxHtmlSource.TabIndex = 1;
            this.groupBoxHtmlSource.TabStop = false;
            this.groupBoxHtmlSource.Text = "HTMLソース";
            this.groupBoxHtmlSource.Resize += new System.EventHandler(this.groupBoxHtmlSource_Resize);
            // 
            // textBoxHtmlSource
            // 
            this.textBoxHtmlSource.Location = new System.Drawing.Point(6, 18);
            this.textBoxHtmlSource.Multiline = true;
            this.textBoxHtmlSource.Name = "textBoxHtmlSource";
            this.textBoxHtmlSource.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxHtmlSource.Size = new System.Drawing.Size(698, 76);
            this.textBoxHtmlSource.TabIndex = 0;
            this.textBoxHtmlSource.Enter += new System.EventHandler(this.textBoxHtmlSource_Enter);
            // 
            // buttonOutput
            // 
            this.buttonOutput.Location = new System.Drawing.Point(6, 99);
            this.buttonOutput.Name = "buttonOutput";
            this.buttonOutput.Size = new System.Drawing.Size(120, 23);
            this.buttonOutput.TabIndex = 1;
            this.buttonOutput.Text = "ファイルに出力";
            this.buttonOutput.Click += new System.EventHandler(this.buttonOutput_Click);
            // 
            // buttonClipboard
            // 
            this.buttonClipboard.Location = new System.Drawing.Point(132, 99);
            this.buttonClipboard.Name = "buttonClipboard";
            this.buttonClipboard.Size = new System.Drawing.Size(160, 23);
            this.buttonClipboard.TabIndex = 2;
            this.buttonClipboard.Text = "クリップボードにコピー";
            this.buttonClipboard.Click += new System.EventHandler(this.buttonClipboard_Click);
            // 
            // webBrowserPreview
            // 
            this.webBrowserPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserPreview.Location = new System.Drawing.Point(0, 0);
            this.webBrowserPreview.Name = "webBrowserPreview";
            this.webBrowserPreview.Size = new System.Drawing.Size(728, 235);
            this.webBrowserPreview.TabIndex = 0;
            this.webBrowserPreview.StatusTextChanged += new System.EventHandler(this.webBrowserPreview_StatusTextChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.開くOToolStripButton,
            this.toolStripSeparator1,
            this.ファイルの保存SToolStripButton,
            this.toolStripSeparator3,
            this.toolStripSeparator6,
            this.ヘルプLToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(200, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // 開くOToolStripButton
            // 
            this.開くOToolStripButton.Name = "開くOToolStripButton";
            this.開くOToolStripButton.Text = "開く(&O)";
            this.開くOToolStripButton.ToolTipText = "選択一覧ファイルを開く";
            this.開くOToolStripButton.Click += new System.EventHandler(this.開くOToolStripButton_Click);
            // 
            // ファイルの保存SToolStripButton
            // 
            this.ファイルの保存SToolStripButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hTMLソースを保存HToolStripMenuItem,
            this.選択一覧を保存SToolStripMenuItem});
            this.ファイルの保存SToolStripButton.Enabled = false;
            this.ファイルの保存SToolStripButton.Name = "ファイルの保存SToolStripButton";
            this.ファイルの保存SToolStripButton.Text = "保存(&S)";
            this.ファイルの保存SToolStripButton.ToolTipText = "HTMLソースを保存";
            this.ファイルの保存SToolStripButton.ButtonClick += new System.EventHandler(this.ファイルの保存SToolStripButton_ButtonClick);
            // 
            // hTMLソースを保存HToolStripMenuItem
            // 
            this.hTMLソースを保存HToolStripMenuItem.Name = "hTMLソースを保存HToolStripMenuItem";
            this.hTMLソースを保存HToolStripMenuItem.Text = "HTMLソースを保存(&H)";
            this.hTMLソースを保存HToolStripMenuItem.Click += new System.EventHandler(this.hTMLソースを保存HToolStripMenuItem_Click);
            // 
            // 選択一覧を保存SToolStripMenuItem
            // 
            this.選択一覧を保存SToolStripMenuItem.Name = "選択一覧を保存SToolStripMenuItem";
            this.選択一覧を保存SToolStripMenuItem.Text = "選択一覧を保存(&S)";
            this.選択一覧を保存SToolStripMenuItem.Click += new System.EventHandler(this.選択一覧を保存SToolStripMenuItem_Click);
            // 
            // ヘルプLToolStripButton
            // 
            this.ヘルプLToolStripButton.Name = "ヘルプLToolStripButton";
            this.ヘルプLToolStripButton.Text = "ヘルプ(&L)";
            this.ヘルプLToolStripButton.Click += new System.EventHandler(this.ヘルプLToolStripButton_Click);
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.CountItem = null;
            this.bindingNavigator1.DeleteItem = null;
            this.bindingNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.bindingNavigator1.Enabled = false;
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2});
            this.bindingNavigator1.Location = new System.Drawing.Point(210, 0);
            this.bindingNavigator1.MoveFirstItem = null;
            this.bindingNavigator1.MoveLastItem = null;
            this.bindingNavigator1.MoveNextItem = null;
            this.bindingNavigator1.MovePreviousItem = null;
            this.bindingNavigator1.Name = "bindingNavigator1";
            this.bindingNavigator1.PositionItem = null;
            this.bindingNavigator1.Size = new System.Drawing.Size(220, 25);
            this.bindingNavigator1.TabIndex = 1;
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.bindingNavigatorMoveFirstItem.Text = "|<";
            this.bindingNavigatorMoveFirstItem.ToolTipText = "最初のページ";
            this.bindingNavigatorMoveFirstItem.Click += new System.EventHandler(this.bindingNavigatorMoveFirstItem_Click);
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.bindingNavigatorMovePreviousItem.Text = "<";
            this.bindingNavigatorMovePreviousItem.ToolTipText = "前のページ";
            this.bindingNavigatorMovePreviousItem.Click += new System.EventHandler(this.bindingNavigatorMovePreviousItem_Click);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size(40, 25);
            this.bindingNavigatorPositionItem.Text = "0";
            this.bindingNavigatorPositionItem.ToolTipText = "現在のページ";
            this.bindingNavigatorPositionItem.TextChanged += new System.EventHandler(this.bindingNavigatorPositionItem_TextChanged);
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            this.bindingNavigatorCountItem.Text = "/ 0";
            this.bindingNavigatorCountItem.ToolTipText = "ページ数";
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.bindingNavigatorMoveNextItem.Text = ">";
            this.bindingNavigatorMoveNextItem.ToolTipText = "次のページ";
            this.bindingNavigatorMoveNextItem.Click += new System.EventHandler(this.bindingNavigatorMoveNextItem_Click);
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.bindingNavigatorMoveLastItem.Text = ">|";
            this.bindingNavigatorMoveLastItem.ToolTipText = "最後のページ";
            this.bindingNavigatorMoveLastItem.Click += new System.EventHandler(this.bindingNavigatorMoveLastItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルFToolStripMenuItem,
            this.ツールTToolStripMenuItem,
            this.ヘルプHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // ファイルFToolStripMenuItem
            // 
            this.ファイルFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.開くOToolStripMenuItem,
            this.toolStripSeparator,
            this.上書き保存SToolStripMenuItem,
            this.toolStripSeparator2,
            this.終了XToolStripMenuItem});
            this.ファイルFToolStripMenuItem.Name = "ファイルFToolStripMenuItem";
            this.ファイルFToolStripMenuItem.Text = "ファイル(&F)";
            // 
            // 開くOToolStripMenuItem
            // 
            this.開くOToolStripMenuItem.Name = "開くOToolStripMenuItem";
            this.開くOToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.開くOToolStripMenuItem.Text = "開く(&O)";
            this.開くOToolStripMenuItem.Click += new System.EventHandler(this.開くOToolStripMenuItem_Click);
            // 
            // 上書き保存SToolStripMenuItem
            // 
            this.上書き保存SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hTMLソースの保存ToolStripMenuItem,
            this.選択一覧の保存SToolStripMenuItem});
            this.上書き保存SToolStripMenuItem.Enabled = false;
            this.上書き保存SToolStripMenuItem.Name = "上書き保存SToolStripMenuItem";
            this.上書き保存SToolStripMenuItem.Text = "保存(&S)";
            // 
            // hTMLソースの保存ToolStripMenuItem
            // 
            this.hTMLソースの保存ToolStripMenuItem.Name = "hTMLソースの保存ToolStripMenuItem";
            this.hTMLソースの保存ToolStripMenuItem.Text = "HTMLソースの保存";
            this.hTMLソースの保存ToolStripMenuItem.Click += new System.EventHandler(this.hTMLソースの保存ToolStripMenuItem_Click);
            // 
            // 選択一覧の保存SToolStripMenuItem
            // 
            this.選択一覧の保存SToolStripMenuItem.Name = "選択一覧の保存SToolStripMenuItem";
            this.選択一覧の保存SToolStripMenuItem.Text = "選択一覧の保存(&S)";
            this.選択一覧の保存SToolStripMenuItem.Click += new System.EventHandler(this.選択一覧の保存SToolStripMenuItem_Click);
            // 
            // 終了XToolStripMenuItem
            // 
            this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
            this.終了XToolStripMenuItem.Text = "終了(&X)";
            this.終了XToolStripMenuItem.Click += new System.EventHandler(this.終了XToolStripMenuItem_Click);
            // 
            // ツールTToolStripMenuItem
            // 
            this.ツールTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.オプションOToolStripMenuItem});
            this.ツールTToolStripMenuItem.Name = "ツールTToolStripMenuItem";
            this.ツールTToolStripMenuItem.Text = "ツール(&T)";
            // 
            // オプションOToolStripMenuItem
            // 
            this.オプションOToolStripMenuItem.Name = "オプションOToolStripMenuItem";
            this.オプションOToolStripMenuItem.Text = "オプション(&O)";
            this.オプションOToolStripMenuItem.Click += new System.EventHandler(this.オプションOToolStripMenuItem_Click);
            // 
            // ヘルプHToolStripMenuItem
            // 
            this.ヘルプHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.インデックスIToolStripMenuItem,
            this.toolStripSeparator5,
            this.バージョン情報AToolStripMenuItem});
            this.ヘルプHToolStripMenuItem.Name = "ヘルプHToolStripMenuItem";
            this.ヘルプHToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // インデックスIToolStripMenuItem
            // 
            this.インデックスIToolStripMenuItem.Name = "インデックスIToolStripMenuItem";
            this.インデックスIToolStripMenuItem.Text = "インデックス(&I)";
            this.インデックスIToolStripMenuItem.Click += new System.EventHandler(this.インデックスIToolStripMenuItem_Click);
            // 
            // バージョン情報AToolStripMenuItem
            // 
            this.バージョン情報AToolStripMenuItem.Name = "バージョン情報AToolStripMenuItem";
            this.バージョン情報AToolStripMenuItem.Text = "バージョン情報(&A)...";
            this.バージョン情報AToolStripMenuItem.Click += new System.EventHandler(this.バージョン情報AToolStripMenuItem_Click);
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "NewDataSet";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1});
            // 
            // dataTable1
            // 
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5});
            this.dataTable1.TableName = "items";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "productName";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "price";
            // 
            // dataColumn4
            // 
            this.dataColumn4.ColumnName = "id";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "image";
            this.dataColumn5.DataType = typeof(byte[]);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.toolStripContainer1);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "MainForm";
            this.Text = "アフィリサーチ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStripContainer2.ContentPanel.ResumeLayout(false);
            this.toolStripContainer2.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer2.TopToolStripPanel.PerformLayout();
            this.toolStripContainer2.ResumeLayout(false);
            this.toolStripContainer2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxASP.ResumeLayout(false);
            this.groupBoxASP.PerformLayout();
            this.groupBoxShohin.ResumeLayout(false);
            this.groupBoxShohin.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBunkatsu)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownColums)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBold)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.groupBoxHtmlSource.ResumeLayout(false);
            this.groupBoxHtmlSource.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
