/*
 * Builds the main search form: the constructor sets up the window icon, default layout choices and
 * a working folder, loads saved IDs and settings, and writes a fallback image file. Four category
 * tables pair a code with a Japanese label, and one SelectAsp method per source fills the category
 * and sort combo boxes from them. A search click checks the query text and the chosen source's
 * credentials, held in the public static info objects. If anything is missing it offers to open
 * OptionForm and stops. Otherwise it calls searchASP(1), which picks one search method from the
 * checked radio button, then switches to the first tab.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace AffiliSearch
{
    /// <summary>
    /// アフィリサーチ メインフォームクラス
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Public static, so there is one value per process, shared by every MainForm instance and
        /// reachable from other classes; buttonSearch_Click reads their credential fields and calls
        /// Initialize on them when a value is null or blank.
        /// </summary>
        public static amazonInfo aInfo;
        public static dennouInfo dInfo;
        public static rakutenInfo rtInfo;
        public static rakuapiInfo raInfo;
        public static kakakuComInfo kInfo;

        /// <summary>
        /// Each row is {code, label}; the SelectAsp methods add only the label column, in row
        /// order, so a combo box index equals the row index in the table. Row 0 is the "all
        /// products" entry in every table, which is why each SelectAsp method selects index 0. This
        /// table has 14 rows.
        /// </summary>
        private string[,] categoryAmazon = new string[,] { {"Blended", "すべての商品"}, 
                                                           {"Books", "和書"}, {"ForeignBooks", "洋書"}, {"Music", "音楽"}, {"MusicTracks", "曲名"}, {"Classical", "クラシック音楽"}, 
                                                           {"Video", "DVD&VHS"}, {"DVD", "DVD"}, {"VHS", "VHS"},
                                                           {"VideoGames", "ゲーム"}, 
                                                           {"Electronics", "家電 エレクトロニクス"}, {"Kitchen", "ホーム＆キッチン"}, 
                                                           {"Toys", "おもちゃ＆ホビー"}, {"Software", "ソフトウェア"} };
        /// <summary>
        /// 36 rows; only the second column is shown to the user, and the first column's codes are
        /// kept in the same row as their label.
        /// </summary>
        private string[,] categoryRakuten = new string[,]{ {"non", "すべての商品"},
                                                           {"211742", "TV・オーディオ・カメラ"}, {"100371", "レディースファッション"}, {"100316", "水・ソフトドリンク"}, 
                                                           {"100005", "花・ガーデン・DIY"}, {"510901", "日本酒・焼酎"}, {"200163", "不動産・住まい"}, {"101213", "ペット・ペットグッズ"}, 
                                                           {"558929", "腕時計"}, {"510915", "ビール・洋酒"}, {"216131", "バッグ・小物・ブランド雑貨"}, {"100227", "食品"}, 
                                                           {"101114", "車・バイク"}, {"551167", "スイーツ・お菓子"}, {"101240", "CD・DVD・楽器"}, {"551177", "メンズファッション"}, 
                                                           {"551169", "医薬品・コンタクト・介護"}, {"100939", "美容・コスメ・香水"}, {"101438", "学び・サービス・保険"}, {"100533", "キッズ・ベビー・マタニティ"}, 
                                                           {"216129", "ジュエリー・アクセサリー"}, {"503190", "車用品・バイク用品"}, {"562637", "家電"}, {"100938", "ダイエット・健康"},
                                                           {"558944", "キッチン用品・食器・調理器具"}, {"101164", "おもちゃ・ホビー・ゲーム"}, {"101070", "スポーツ・アウトドア"}, {"100804", "インテリア・寝具・収納"},
                                                           {"215783", "日用品雑貨・文房具・手芸"}, {"200162", "本・雑誌・コミック"}, {"101381", "旅行・出張・チケット"}, {"402853", "デジタルコンテンツ"},
                                                           {"100433", "インナー・下着・ナイトウエア"}, {"558885", "靴"}, {"100000", "百貨店・総合通販・ギフト"}, {"100026", "パソコン・周辺機器"} };
        /// <summary>
        /// 24 rows, each with a lowercase word code and its label; filled into the combo box by
        /// SelectAspRakuAPI.
        /// </summary>
        private string[,] categoryRakuapi = new string[,]{ {"non", "すべての商品"},
                                                           {"book", "本・雑誌・コミック"}, {"cddvd", "CD・DVD・楽器"}, {"health", "ダイエット・健康・介護"}, {"beauty", "美容・コスメ・香水"}, {"kitchen", "キッチン・日用品雑貨・文具"},
                                                           {"fashion", "ファッション・アパレル・靴"}, {"drink", "ドリンク・お酒"}, {"interior", "インテリア・寝具"}, {"hobby", "おもちゃ・ホビー・ゲーム"},
                                                           {"kids", "キッズ・ベビー・マタニティ"}, {"food", "食品・スイーツ"}, {"sport", "スポーツ・アウトドア"}, {"brand", "バッグ・小物・ブランド雑貨"},
                                                           {"pet", "ペット・ペットグッズ"}, {"jewelry", "ジュエリー・腕時計"}, {"auto", "車・バイク"}, {"electronics", "家電・AV・カメラ"},
                                                           {"pc", "パソコン・周辺機器"}, {"flower", "花・園芸・エクステリア"}, {"service", "サービス"}, {"housing", "不動産・住まい"},
                                                           {"contents", "デジタルコンテンツ"}, {"travel", "旅行・出張・チケット"} };
        /// <summary>
        /// 7 rows, from the "ALL" row down to the brand and wristwatch category.
        /// </summary>
        private string[,] categoryKakaku = new string[,] { {"ALL", "すべての商品"}, 
                                                           {"Pc", "パソコン関連"}, {"Kaden", "家電"}, {"Camera", "カメラ"}, 
                                                           {"Game", "ゲーム"}, {"Sports", "スポーツ・レジャー"}, {"Brand", "ブランド・腕時計"} };
        /// <summary>
        /// Allocated in the constructor with length maxSelLists, so its capacity is fixed for the
        /// life of the form.
        /// </summary>
        private selListStruct[] selList;
        private int numOfSelLists;
        private bool delFlg;
        private Thread chboxThread;

        /// <summary>
        /// Starts at 1 because pages are counted from 1, matching the page index 1 that
        /// buttonSearch_Click passes to searchASP.
        /// </summary>
        private int numOfPages = 1;             // toolStripStatusLabelDataGridView用 表示ページ数
        private int pageIndex = 1;              // toolStripStatusLabelDataGridView用 表示ページインデックス
        private string loadDirSelectList;       // 選択リストを開くダイアログ用 保存フォルダパス
        private string saveDirSelectList;       // 選択リストを保存ダイアログ用 保存フォルダパス
        private string saveDirHtmlSource;       // HTMLを保存ダイアログ用 保存フォルダパス
        private bool searchingFlg;              // 検索中フラグ
        private bool selectChangingFlg;         // リスト選択変更中フラグ

        /// <summary>
        /// Designer-managed components and controls; they exist only after InitializeComponent has
        /// run.
        /// </summary>
        private IContainer components;
        private ToolStripContainer toolStripContainer1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem ファイルFToolStripMenuItem;
        private ToolStripMenuItem 開くOToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem 上書き保存SToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem 終了XToolStripMenuItem;
        private ToolStripMenuItem ツールTToolStripMenuItem;
        private ToolStripMenuItem オプションOToolStripMenuItem;
        private ToolStripMenuItem ヘルプHToolStripMenuItem;
        private ToolStripMenuItem インデックスIToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem バージョン情報AToolStripMenuItem;
        private ToolStripContainer toolStripContainer2;
        private ToolStrip toolStrip1;
        private ToolStripButton 開くOToolStripButton;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton ヘルプLToolStripButton;
        private SplitContainer splitContainer1;
        private GroupBox groupBoxShohin;
        private TextBox textBoxSearch;
        private Button buttonSearch;
        private GroupBox groupBoxASP;
        private DataSet dataSet1;
        private DataTable dataTable1;
        private DataColumn dataColumn3;
        private DataColumn dataColumn4;
        private BindingNavigator bindingNavigator1;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private SplitContainer splitContainer2;
        private TabPage tabPage2;
        private DataGridView dataGridView1;
        private DataColumn dataColumn5;
        private Button buttonDown;
        private Button buttonUp;
        private Button buttonClear;
        private Button buttonDelete;
        private DataColumn dataColumn1;
        private SplitContainer splitContainer3;
        private GroupBox groupBoxHtmlSource;
        private TextBox textBoxHtmlSource;
        private Button buttonOutput;
        private Button buttonClipboard;
        private WebBrowser webBrowserPreview;
        private SaveFileDialog saveFileDialog1;
        private DataGridViewCheckBoxColumn Column1;
        private DataGridViewTextBoxColumn productNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn priceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn id;
        private DataGridViewImageColumn image;
        private WebBrowser webBrowserDetail;
        private TabControl tabControl2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private TabPage tabPage7;
        private ComboBox comboBoxItem3;
        private ComboBox comboBoxItem2;
        private ComboBox comboBoxItem1;
        private PictureBox pictureBoxBunkatsu;
        private ComboBox comboBoxBunkatsu;
        private Label label1;
        private NumericUpDown numericUpDownBold;
        private Label label3;
        private NumericUpDown numericUpDownColums;
        private Label label2;
        private ComboBox comboBoxImageSize;
        private Label label4;
        private GroupBox groupBox1;
        private CheckBox checkBoxManufacturer;
        private CheckBox checkBoxHasso;
        private CheckBox checkBoxKakaku;
        private Label label6;
        private NumericUpDown numericUpDown1;
        private Label label5;
        private Label label9;
        private NumericUpDown numericUpDown2;
        private Label label8;
        private ComboBox comboBoxCategory;
        private Label labelCategory;
        private Label label7;
        private ComboBox comboBoxSort;
        private Label labelSort;
        private ToolStripSplitButton ファイルの保存SToolStripButton;
        private ToolStripMenuItem hTMLソースを保存HToolStripMenuItem;
        private ToolStripMenuItem 選択一覧を保存SToolStripMenuItem;
        private ToolStripMenuItem hTMLソースの保存ToolStripMenuItem;
        private ToolStripMenuItem 選択一覧の保存SToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private OpenFileDialog openFileDialog1;
        private GroupBox groupBox2;
        private CheckBox checkBoxKakaku1;
        private ToolTip toolTip1;
        private CheckBox checkBoxKakaku3;
        private CheckBox checkBoxKakaku2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem すべてチェックCToolStripMenuItem;
        private CheckBox checkBoxThumbnail;
        private RadioButton radioButtonDennou;
        private RadioButton radioButtonAmazon;
        private RadioButton radioButtonKakaku;
        private RadioButton radioButtonRakuten;
        private StatusStrip statusStripSagasu;
        private ToolStripStatusLabel toolStripStatusLabelBrowser;
        private ToolStripStatusLabel toolStripStatusLabelWarningImage;
        private ToolStripStatusLabel toolStripStatusLabelDataGridView;
        private GroupBox groupBox3;
        private ComboBox comboBoxBorderStyle;
        private Label label10;
        private Label label11;
        private Button buttonBorderColor;
        private ColorDialog colorDialog1;
        private ListView listViewSelect;
        private TabPage tabPage9;
        private Label label12;
        private CheckBox checkBoxLink;
        private CheckBox checkBoxUchiwaku;
        private ColumnHeader columnHeaderSyohin;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem 選択項目を削除DToolStripMenuItem;
        private ToolStripMenuItem 一覧をクリアDToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem 全て選択AToolStripMenuItem;
        private ToolStripMenuItem 全て選択解除ToolStripMenuItem;

        /// <summary>
        /// アフィリサーチ メインフォーム
        /// </summary>
        public MainForm()
        {
            // Must come first: every later step in the constructor reads or sets these controls.
            InitializeComponent();
            // All elements start at the default value of selListStruct, and the array cannot grow
            // past maxSelLists.
            selList = new selListStruct[maxSelLists];
            // アイコンの読み込み
            Assembly asm = Assembly.GetExecutingAssembly();
            // The name must match the embedded resource's manifest name exactly, including the
            // namespace prefix, or no stream is found.
            Stream st = asm.GetManifestResourceStream("AffiliSearch.AffiliSearch.ico");
            Icon = new Icon(st);
            st.Close();

            // コンボボックスの初期化
            comboBoxBunkatsu.SelectedItem = "左右";
            // These strings must match entries in the designer's item lists character for
            // character, or the wanted default is not selected.
            comboBoxItem1.SelectedItem = "画像";
            comboBoxItem2.SelectedItem = "商品情報";
            comboBoxItem3.SelectedItem = "詳細説明";
            numericUpDownColums.Value = 1;
            // Index 0 requires the designer to have put at least one item in the list; on an empty
            // ComboBox this setter throws ArgumentOutOfRangeException.
            comboBoxBorderStyle.SelectedIndex = 0;
            numericUpDownBold.Value = 1;
            // ARGB with red, green and blue all 0 gives opaque black as the starting border
            // colour.
            buttonBorderColor.BackColor = Color.FromArgb(0, 0, 0);
            comboBoxImageSize.SelectedItem = "中";

            // 作業用フォルダの作成
            Directory.CreateDirectory(fPath);

            // 過去の作業用ファイルを削除
            File.Delete(fPath + resXml);
            // File.Delete does not throw when the file is absent, so a first run with no leftovers
            // passes. It does throw if the folder is missing, which is why the folder is created
            // first. The path is plain string concatenation, so fPath has to end with a directory
            // separator.
            File.Delete(fPath + outXml);
            File.Delete(fPath + listXml);

            // 情報の読み込み
            ReadID();

            // オプション保存設定の読み込み
            ReadSettings("settings.xml");

            // コンボボックスの選択
            SelectAspRakuten();

            // 画像表示不可の場合に表示する画像ファイルの生成
            try
            {
                // FileMode.CreateNew throws IOException if noImage.jpg already exists, so the file
                // is written only when it is not there yet. The empty catch below swallows that
                // case along with any other failure in this block, and construction goes on.
                FileStream fs = new FileStream(fPath + "noImage.jpg", FileMode.CreateNew);
                Stream s = asm.GetManifestResourceStream("AffiliSearch.tmp.noImage.jpg");
                // The buffer is the full length of the resource, cast to int, so the whole image
                // is read in one call and written out in one call.
                byte[] bytes = new byte[(int)s.Length];
                s.Read(bytes, 0, (int)s.Length);
                fs.Write(bytes, 0, (int)s.Length);
                s.Close();
                fs.Close();
            }
            catch (Exception) { }

            // 画面レイアウトの調整
            splitContainer1_Panel1_Resize(null, null);
        }

        /// <summary>
        /// 検索ASP アマゾンコンボボックス処理
        /// </summary>
        private void SelectAspAmazon()
        {
            // Enables the category and sort controls and their labels at the start of every
            // SelectAsp method, so switching sources always leaves them usable.
            comboBoxCategory.Enabled = true;
            labelCategory.Enabled = true;
            comboBoxSort.Enabled = true;
            labelSort.Enabled = true;

            // 検索カテゴリの候補を追加
            comboBoxCategory.Items.Clear();
            // Length counts every cell of the 2-D array, so dividing by the two columns gives the
            // row count: 28 / 2 = 14 labels added.
            for (int i = 0; i < categoryAmazon.Length / 2; i++)
                comboBoxCategory.Items.Add(categoryAmazon[i, 1]);
            // Index 0 is the "all products" row.
            comboBoxCategory.SelectedIndex = 0;

            // 並び順の候補を追加
            comboBoxSort.Items.Clear();
            // The order of these five entries fixes which SelectedIndex (0 to 4) stands for which
            // sort order.
            comboBoxSort.Items.Add("売上げ順");
            comboBoxSort.Items.Add("名前順");
            comboBoxSort.Items.Add("価格の安い順");
            comboBoxSort.Items.Add("価格の高い順");
            comboBoxSort.Items.Add("新着順");
            comboBoxSort.SelectedIndex = 0;
        }
        /// <summary>
        /// 検索ASP 楽天コンボボックス処理
        /// </summary>
        private void SelectAspRakuten()
        {
            // Same steps as SelectAspAmazon, with the Rakuten table and sort list; the constructor
            // calls this one, so it sets the combo box contents seen at startup.
            comboBoxCategory.Enabled = true;
            labelCategory.Enabled = true;
            comboBoxSort.Enabled = true;
            labelSort.Enabled = true;

            // 検索カテゴリの候補を追加
            comboBoxCategory.Items.Clear();
            // 72 cells / 2 = 36 category labels.
            for (int i = 0; i < categoryRakuten.Length / 2; i++)
                comboBoxCategory.Items.Add(categoryRakuten[i, 1]);
            comboBoxCategory.SelectedIndex = 0;

            // 並び順の候補を追加
            comboBoxSort.Items.Clear();
            // Four sort entries, so valid SelectedIndex values are 0 to 3 while this source is
            // selected.
            comboBoxSort.Items.Add("感想件数順");
            comboBoxSort.Items.Add("価格の安い順");
            comboBoxSort.Items.Add("価格の高い順");
            comboBoxSort.Items.Add("更新日時順");
            comboBoxSort.SelectedIndex = 0;
        }
        /// <summary>
        /// 検索ASP 楽天API 検索コンボボックス処理
        /// </summary>
        private void SelectAspRakuAPI()
        {
            // Same steps again, with the Rakuten API table.
            comboBoxCategory.Enabled = true;
            labelCategory.Enabled = true;
            comboBoxSort.Enabled = true;
            labelSort.Enabled = true;

            // 検索カテゴリの候補を追加
            comboBoxCategory.Items.Clear();
            // 48 cells / 2 = 24 category labels.
            for (int i = 0; i < categoryRakuapi.Length / 2; i++)
                comboBoxCategory.Items.Add(categoryRakuapi[i, 1]);
            comboBoxCategory.SelectedIndex = 0;

            // 並び順の候補を追加
            comboBoxSort.Items.Clear();
            // Four sort entries, index 0 to 3.
            comboBoxSort.Items.Add("コメント順");
            comboBoxSort.Items.Add("価格の安い順");
            comboBoxSort.Items.Add("価格の高い順");
            comboBoxSort.Items.Add("新着順");
            comboBoxSort.SelectedIndex = 0;
        }
        /// <summary>
        /// 検索ASP 価格.com コンボボックス処理
        /// </summary>
        private void SelectAspKakaku()
        {
            // Same steps, with the price comparison table.
            comboBoxCategory.Enabled = true;
            labelCategory.Enabled = true;
            comboBoxSort.Enabled = true;
            labelSort.Enabled = true;

            // 検索カテゴリの候補を追加
            comboBoxCategory.Items.Clear();
            // 14 cells / 2 = 7 category labels.
            for (int i = 0; i < categoryKakaku.Length / 2; i++)
                comboBoxCategory.Items.Add(categoryKakaku[i, 1]);
            comboBoxCategory.SelectedIndex = 0;

            // 並び順の候補を追加
            comboBoxSort.Items.Clear();
            // Five sort entries, index 0 to 4.
            comboBoxSort.Items.Add("キーワードスコア順");
            comboBoxSort.Items.Add("価格の安い順");
            comboBoxSort.Items.Add("価格の高い順");
            comboBoxSort.Items.Add("発売日順");
            comboBoxSort.Items.Add("人気順");
            comboBoxSort.SelectedIndex = 0;
        }

        /// <summary>
        /// MainForm Shown イベントハンドラ
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Runs in Shown so the grid already has its size on screen; a grid 900 pixels wide
            // gives the product name column 600 pixels.
            dataGridView1.Columns[1].Width = dataGridView1.Width - 300;
            // Mono の SplitterPanel は表示されるまで幅 0 を返すため、表示後に左のパネルを並べ直す
            splitContainer1_Panel1_Resize(null, null);
            // Puts the cursor in the search box so the user can type a query right away.
            textBoxSearch.Focus();
        }

        /// <summary>
        /// 終了 Click イベントハンドラ
        /// </summary>
        private void 終了XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // メインフォームを閉じて終了する (FormClosed で設定保存・作業フォルダ削除)
            Close();
        }

        /// <summary>
        /// アフィリエイト設定 Click イベントハンドラ
        /// </summary>
        private void オプションOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modeless: Show returns at once and the main form stays usable, and each click
            // creates a separate OptionForm instance.
            OptionForm oForm = new OptionForm();
            oForm.Show();
        }

        /// <summary>
        /// バージョン情報 Click イベントハンドラ
        /// </summary>
        private void バージョン情報AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the about box is closed, so the main form cannot be used
            // meanwhile.
            AboutBox aForm = new AboutBox();
            aForm.ShowDialog();
        }

        #region 商品検索画面
        /// <summary>
        /// 検索ボタン押下イベントハンドラ
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            // 商品名に文字が入っていない時
            if (textBoxSearch.Text.Trim().Length == 0)
            {
                // Trim makes a whitespace-only query such as "   " count as empty, so it is
                // rejected the same way as "".
                MessageBox.Show("商品名が指定されていません", "アフィリサーチ",
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Returns the cursor to the search box so the user can type a query.
                textBoxSearch.Focus();
                return;
            }

            // ページ制御が押せるようになる
            bindingNavigator1.Enabled = true;
            // These are enabled before the credential checks below, so they stay enabled even when
            // a check returns early without searching.
            bindingNavigatorMoveFirstItem.Enabled = true;
            bindingNavigatorMovePreviousItem.Enabled = true;
            bindingNavigatorPositionItem.Enabled = true;
            bindingNavigatorCountItem.Enabled = true;
            bindingNavigatorMoveNextItem.Enabled = true;
            bindingNavigatorMoveLastItem.Enabled = true;

            // 情報の初期化
            if (radioButtonDennou.Checked)
            {
                // アクセスコード
                if (dInfo.accessCode == null)
                    dInfo.Initialize();
                // A null or whitespace-only access code both lead to Initialize; the test after
                // this decides on whatever value is left once that has run.
                if (dInfo.accessCode.Trim().Length == 0)
                    dInfo.Initialize();
                // アクセスコードが未入力の場合
                if (dInfo.accessCode.Length == 0)
                {
                    // Whether the user answers Yes or No, the method returns without searching. On
                    // Yes the option form opens with its access-code box focused, and the user
                    // must click search again after saving.
                    if (MessageBox.Show("電脳卸のアクセスコードが設定されていません。\n\n" +
                                        "オプション設定ダイアログを表示し設定を行いますか？",
                                        "商品検索", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        OptionForm oForm = new OptionForm();
                        oForm.Show();
                        oForm.Activate();
                        oForm.textBoxDwsAC.Focus();
                    }
                    return;
                }
            }
            else if (radioButtonAmazon.Checked)
            {
                // アソシエイトID
                if (aInfo.id == null)
                    aInfo.Initialize();
                // Initialize is triggered by the associate ID, but the gate below tests the two
                // key fields instead; all of them must be non-null by then, or Trim throws.
                if (aInfo.id.Trim().Length == 0)
                    aInfo.Initialize();
                // 未入力の場合
                if (aInfo.accessKeyId.Trim().Length == 0 || aInfo.SecretAccessKey.Trim().Length == 0)
                {
                    // As with the other sources, Yes opens the option form on the access key field
                    // and no search runs either way.
                    if (MessageBox.Show("アマゾン Access Key IDまたはSecret Access Keyが設定されていません。\n\n" +
                                        "オプション設定ダイアログを表示し設定を行いますか？",
                                        "商品検索", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        OptionForm oForm = new OptionForm();
                        oForm.Show();
                        oForm.Activate();
                        oForm.textBoxAmzAkID.Focus();
                    }
                    return;
                }
            }
            else if (radioButtonRakuten.Checked)
            {
                // アフィリエイトID
                if (rtInfo.affiliateID == null)
                    rtInfo.Initialize();
                // Null or blank affiliate ID leads to Initialize, then the value left afterwards
                // is tested for length 0.
                if (rtInfo.affiliateID.Trim().Length == 0)
                    rtInfo.Initialize();
                // 未入力の場合
                if (rtInfo.affiliateID.Length == 0)
                {
                    // Yes opens the option form with the Rakuten ID box focused; both answers end
                    // the click without searching.
                    if (MessageBox.Show("楽天のアフィリエイトIDが設定されていません。\n\n" +
                                        "オプション設定ダイアログを表示し設定を行いますか？",
                                        "商品検索", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        OptionForm oForm = new OptionForm();
                        oForm.Show();
                        oForm.Activate();
                        oForm.textBoxRakutenID.Focus();
                    }
                    return;
                }
            }
            else if (radioButtonKakaku.Checked)
            {
                // APIアクセスキーID
                if (kInfo.apiCode == null || kInfo.apiCode.Trim().Length == 0)
                {
                    // This branch has no Initialize call: a null or blank API key goes straight to
                    // the prompt, and the null test comes first so Trim is never called on null.
                    if (MessageBox.Show("価格.comのAPIアクセスキーが設定されていません。\n\n" +
                                        "オプション設定ダイアログを表示し設定を行いますか？",
                                        "商品検索", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        OptionForm oForm = new OptionForm();
                        oForm.Show();
                        oForm.Activate();
                        oForm.textBoxKakakuCom.Focus();
                    }
                    return;
                }
            }

            // 検索ASPの選択
            searchASP(1);

            // タブを商品一覧タブに切り替え
            tabControl1.SelectedIndex = 0;
        }

        /// <summary>
        /// 検索ASPの選択により検索処理
        /// </summary>
        private void searchASP(int pageIdx)
        {
            // The radio buttons are tested in a fixed order and only the first checked one runs;
            // if none is checked, nothing is searched and the caller still switches tabs.
            if (radioButtonDennou.Checked)
            {
                // pageIdx is passed through unchanged; buttonSearch_Click always passes 1, so a
                // new search starts on the first page.
                searchDennou(pageIdx);
            }
            else if (radioButtonAmazon.Checked)
            {
                searchAmazon(pageIdx);
            }
            else if (radioButtonRakuten.Checked)
            {
                searchRakuten(pageIdx);
            }
            else if (radioButtonKakaku.Checked)
            {
                searchKakaku(pageIdx);
            }
        }
        #endregion
    }
}
