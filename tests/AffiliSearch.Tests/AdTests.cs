/*
 * Tests MainForm's selection list and ad-building tab by calling its private handlers and setting
 * its controls, then checking the list, counters, grid ticks and generated HTML. Most tests start
 * from Picked, which runs a カメラ search and ticks the first count rows. Picked writes settings.xml
 * in the current directory before searching, so the form's file dialogs open in Ui.Work. SaveAs
 * depends on this when it types a path under Ui.Work into a file dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace AffiliSearch.Tests
{
    /// <summary>
    /// The tests share settings.xml in the current directory and files under Ui.Work, so each test
    /// overwrites what an earlier one left there.
    /// </summary>
    public class AdTests
    {
        /// <summary>radio のサービス (既定は価格.com) で「カメラ」を検索し、先頭から count 件をチェックした MainForm</summary>
        static MainForm Picked(int count, string radio = "radioButtonKakaku")
        {
            // 利用者の保存した設定と同じく、ファイルダイアログはテストのフォルダで開く (ホームに Desktop が無い機械でも)
            File.WriteAllText("settings.xml", string.Format("<settings><directory load_list='{0}' save_html='{0}' save_list='{0}' /></settings>", Ui.Work));
            // The list is cleared before ticking, so the list should hold only the rows ticked
            // below, in tick order.
            MainForm form = Ui.Search(radio, "カメラ");
            Ui.Click(form, "buttonClear_Click");
            // Rows are ticked from 0 upward, so Picked(3) should list grid rows 0, 1 and 2 in that
            // order, and callers index names by those positions.
            for (int i = 0; i < count; i++)
                Ui.Tick(form, i);
            return form;
        }

        /// <summary>
        /// Tests read this text again after each option change, so the asserts rely on the box
        /// being rebuilt whenever an option changes.
        /// </summary>
        static string Html(MainForm form)
        {
            return Ui.Get<TextBox>(form, "textBoxHtmlSource").Text;
        }

        /// <summary>
        /// Tab index 1 is the ad tab, as the test without picks shows. DoEvents lets the tab-change
        /// handling finish before the caller reads the HTML or the shown messages.
        /// </summary>
        static void OpenAdTab(MainForm form)
        {
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            Application.DoEvents();
        }

        [Fact]
        public void SelectionListEditsKeepListAndPicksInStep()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Picked(3))
                {
                    ListView list = Ui.Get<ListView>(form, "listViewSelect");
                    string[] names = Ui.ListNames(form);
                    // Worked order: selecting item 1 and moving it up gives [n1, n0, n2]. The
                    // selection stays on n1, so two moves down give [n0, n1, n2] and then [n0, n2,
                    // n1].
                    list.Items[1].Selected = true;
                    Ui.Click(form, "buttonUp_Click");
                    Assert.Equal(new[] { names[1], names[0], names[2] }, Ui.ListNames(form));
                    Ui.Click(form, "buttonDown_Click");
                    Ui.Click(form, "buttonDown_Click");
                    Assert.Equal(new[] { names[0], names[2], names[1] }, Ui.ListNames(form));
                    // n1 is now at the last index, so the down button must be disabled.
                    Assert.False(Ui.Get<Button>(form, "buttonDown").Enabled);

                    // F2 と同じ名前の変更
                    Ui.Call(form, "listViewSelect_AfterLabelEdit", list, new LabelEditEventArgs(0, "新しい名前"));
                    // A ListView commits a label edit only after AfterLabelEdit returns, so
                    // calling the handler directly needs the item text set by hand to match.
                    list.Items[0].Text = "新しい名前";
                    OpenAdTab(form);
                    // The renamed list item must appear in the ad HTML, which shows the HTML is
                    // built from the list text.
                    Assert.Contains("新しい名前", Html(form));

                    // 削除は一覧・選択・ステータスとグリッドのチェックをそろえる
                    Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 0;
                    // Item 2 stays selected from the earlier moves, so selections are reset first
                    // and only index 2 (n1) is removed. That leaves ["新しい名前", n2], a count of 2,
                    // and no tick on grid row 1, where n1 came from.
                    foreach (ListViewItem item in list.Items) item.Selected = false;
                    list.Items[2].Selected = true;
                    Ui.Click(form, "選択項目を削除DToolStripMenuItem_Click");
                    Assert.Equal(new[] { "新しい名前", names[2] }, Ui.ListNames(form));
                    Assert.Equal(2, Ui.Get<int>(form, "numOfSelLists"));
                    // Column 0 is the tick column. ToString().ToLower() turns either a bool or a
                    // string cell value into "true" or "false".
                    Assert.Equal("false", Ui.Get<DataGridView>(form, "dataGridView1")[0, 1].Value.ToString().ToLower());

                    Ui.Click(form, "全て選択AToolStripMenuItem_Click");
                    Assert.Equal(2, list.SelectedItems.Count);
                    Ui.Click(form, "全て選択解除ToolStripMenuItem_Click");
                    Assert.Equal(0, list.SelectedItems.Count);
                    Ui.Click(form, "一覧をクリアCToolStripMenuItem_Click");
                    Assert.Empty(Ui.ListNames(form));
                    // Once the list is empty, the clear button is disabled.
                    Assert.False(Ui.Get<Button>(form, "buttonClear").Enabled);
                }
            });
        }

        [Fact]
        public void AdTabBuildsHtmlFromPicksAndOptions()
        {
            Ui.Run(() =>
            {
                // Two picks from the radioButtonDennou search. The name, image path, item path,
                // maker and price asserted below belong to its first result.
                using (MainForm form = Picked(2, "radioButtonDennou"))
                {
                    OpenAdTab(form);
                    string html = Html(form);
                    Assert.Contains("デジタルカメラ ミラーレス 入門セット", html);
                    Assert.Contains("/img/CAM001_m.jpg", html);
                    Assert.Contains("/item/CAM001", html);
                    Assert.Contains("メーカー：光陽光学", html);
                    Assert.Contains("価格：￥ 59,800", html);

                    // Size 大 changes the image suffix from _m to _l. Unticking the maker box
                    // removes the メーカー： text, and numericUpDown1 becomes the font size.
                    Ui.Get<ComboBox>(form, "comboBoxImageSize").SelectedItem = "大";
                    Ui.Get<CheckBox>(form, "checkBoxManufacturer").Checked = false;
                    Ui.Get<NumericUpDown>(form, "numericUpDown1").Value = 3;
                    html = Html(form);
                    Assert.Contains("/img/CAM001_l.jpg", html);
                    Assert.DoesNotContain("メーカー：", html);
                    Assert.Contains("<font size=3>", html);

                    // 分割ごとの行と colspan
                    ComboBox bunkatsu = Ui.Get<ComboBox>(form, "comboBoxBunkatsu");
                    // 上左右下 makes a top cell spanning both columns, and 上下 starts a new row for the
                    // lower part. With 分割なし, the font tag set above is no longer written.
                    bunkatsu.SelectedItem = "上左右下";
                    Assert.Contains("<td colspan='2' align=left valign=top>", Html(form));
                    bunkatsu.SelectedItem = "上下";
                    Assert.Contains("</tr><tr><td align=left valign=top>", Html(form));
                    bunkatsu.SelectedItem = "分割なし";
                    Assert.DoesNotContain("<font size=3>", Html(form));

                    // 列数 3 に 2 件: 最後の行を空のセルで埋める。列数 4 なら colspan=2
                    Ui.Get<NumericUpDown>(form, "numericUpDownColums").Value = 3;
                    // Three columns with two picks leaves 3 − 2 = 1 empty cell, written as a bare
                    // <td></td>. With four columns, the 4 − 2 = 2 missing cells become a single
                    // colspan=2 cell.
                    Assert.Contains("<td></td></tr>", Html(form));
                    Ui.Get<NumericUpDown>(form, "numericUpDownColums").Value = 4;
                    Assert.Contains("<td colspan=2></td></tr>", Html(form));

                    // 罫線の種類と色
                    Ui.Get<ComboBox>(form, "comboBoxBorderStyle").SelectedItem = "二重線";
                    // Color (255, 0, 16) is written as hex #FF0010, and width 2 as 2.0pt, in the
                    // border style.
                    Ui.Get<Button>(form, "buttonBorderColor").BackColor = System.Drawing.Color.FromArgb(255, 0, 16);
                    Ui.Get<NumericUpDown>(form, "numericUpDownBold").Value = 2;
                    Assert.Contains("style='border:2.0pt double #FF0010;'", Html(form));
                    // checkBoxUchiwaku is enabled while a border style is set. At style index 0 no
                    // border is written and the box is disabled.
                    Assert.True(Ui.Get<CheckBox>(form, "checkBoxUchiwaku").Enabled);
                    Ui.Get<ComboBox>(form, "comboBoxBorderStyle").SelectedIndex = 0;
                    Assert.DoesNotContain("border:", Html(form));
                    Assert.False(Ui.Get<CheckBox>(form, "checkBoxUchiwaku").Enabled);
                }
            });
        }

        [Fact]
        public void AdTabWithoutPicksReturnsToResults()
        {
            Ui.Run(() =>
            {
                // No search has run, so opening the ad tab should show a message and go back to
                // tab 0.
                using (MainForm form = Ui.OpenForm())
                using (Ui.Dialogs seen = Ui.Messages(DialogResult.No))
                {
                    OpenAdTab(form);
                    // The message is matched only by its opening text, so later wording can
                    // differ.
                    Assert.Contains(seen.Texts, m => m.StartsWith("[広告作成]するためには、まず商品を検索する必要があります。"));
                    Assert.Equal(0, Ui.Get<TabControl>(form, "tabControl1").SelectedIndex);
                }
            });
        }

        static string Dir { get { return Ui.Work; } }

        /// <summary>handler を押し、開いたファイルダイアログに Dir 内の name を入れて確定する。最初に示されたファイル名を返す</summary>
        static string SaveAs(MainForm form, string dialogField, string name, string handler)
        {
            // offered keeps the file name the dialog shows the first time the callback runs, and
            // later runs leave it unchanged.
            string offered = null;
            FileDialog dialog = Ui.Get<FileDialog>(form, dialogField);
            using (new Ui.Dialogs(f =>
            {
                // The dialog's private form is compared so that only the file dialog is filled in.
                // Any other window that opens, such as a message after loading, is left alone.
                if (f != Ui.Get<Form>(dialog, "form"))
                    return;  // 読み込みの後に出る MessageBox には答えない
                offered = offered ?? dialog.FileName;
                // A full path under Dir in the name box, followed by pressing the open/save
                // button, completes the dialog as a user would.
                Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = Path.Combine(Dir, name);
                Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
            }, false))
                Ui.Click(form, handler);
            return offered;
        }

        [Fact]
        public void SavedListOpensAgainWithPicksAndTicks()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Picked(2))
                {
                    string[] names = Ui.ListNames(form);
                    // The save dialog offers the first pick's name as the file name. The saved
                    // file must match the list file at Ui.TempFile("list.xml") byte for byte.
                    Assert.Equal(names[0], SaveAs(form, "saveFileDialog1", "list.xml", "選択一覧を保存SToolStripMenuItem_Click"));
                    Assert.Equal(File.ReadAllText(Ui.TempFile("list.xml")), File.ReadAllText(Path.Combine(Dir, "list.xml")));

                    Ui.Click(form, "buttonClear_Click");
                    Assert.Empty(Ui.ListNames(form));
                    // Reopening restores the names in order and a count of 2. Grid row 1, the
                    // second pick, is ticked again, and row 2 stays unticked.
                    SaveAs(form, "openFileDialog1", "list.xml", "開くOToolStripButton_Click");
                    Assert.Equal(names, Ui.ListNames(form));
                    Assert.Equal(2, Ui.Get<int>(form, "numOfSelLists"));
                    DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView1");
                    Assert.Equal("true", grid[0, 1].Value.ToString().ToLower());
                    Assert.Equal("false", grid[0, 2].Value.ToString().ToLower());

                    // XML でないファイルと、選択できる件数 (ここでは 2 件に縮める) を超えるファイルは読み込みに失敗し、一覧は空のまま使い続けられる
                    Array selList = Ui.Get<Array>(form, "selList");
                    // selList is replaced with a two-slot array of the same element type, so a
                    // file with three items exceeds what can be held.
                    Ui.Set(form, "selList", Array.CreateInstance(selList.GetType().GetElementType(), 2));
                    XmlDocument many = new XmlDocument();
                    many.Load(Path.Combine(Dir, "list.xml"));
                    // The first item is cloned with a new id, so many.xml holds 3 items against
                    // the 2 slots.
                    many.DocumentElement.AppendChild(many.DocumentElement.FirstChild.CloneNode(true))["id"].InnerText = "3件目";
                    many.Save(Path.Combine(Dir, "many.xml"));
                    // An unclosed <list><items> cannot be parsed.
                    File.WriteAllText(Path.Combine(Dir, "broken.xml"), "<list><items>");
                    foreach (string name in new[] { "broken.xml", "many.xml" })
                    {
                        using (Ui.Dialogs seen = Ui.Messages(DialogResult.OK))
                        {
                            SaveAs(form, "openFileDialog1", name, "開くOToolStripButton_Click");
                            Assert.Contains(seen.Texts, m => m.StartsWith("選択一覧ファイルの読み込みに失敗しました。"));
                        }
                        // After each failed load the list is empty. Ticking row 2 still adds
                        // exactly that row's name, which shows the form keeps working, and
                        // clearing resets it for the next file.
                        Assert.Empty(Ui.ListNames(form));
                        Ui.Tick(form, 2);
                        Assert.Equal(new[] { (string)grid[1, 2].Value }, Ui.ListNames(form));
                        Ui.Click(form, "buttonClear_Click");
                    }
                }
            });
        }

        [Fact]
        public void CopyAndSaveHtml()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Picked(1))
                {
                    OpenAdTab(form);
                    using (Ui.Dialogs seen = Ui.Messages(DialogResult.OK))
                    {
                        // The copy reports itself with a message, and the clipboard text must
                        // equal the HTML box exactly.
                        Ui.Click(form, "buttonClipboard_Click");
                        Assert.Contains("クリップボードにコピーしました。", seen.Texts);
                    }
                    Assert.Equal(Html(form), Clipboard.GetText());

                    // The save dialog offers the single pick's product name as the file name. The
                    // saved file starts with <html> and contains the same HTML text.
                    string offered = SaveAs(form, "saveFileDialog1", "ad.html", "buttonOutput_Click");
                    Assert.Equal("デジタルカメラ ミラーレス 入門セット", offered);
                    string saved = File.ReadAllText(Path.Combine(Dir, "ad.html"));
                    Assert.Contains(Html(form), saved);
                    Assert.StartsWith("<html>", saved);
                }
            });
        }
    }
}
