/*
 * Runs searches on each service and checks grid rows, the page counter, the width of the first
 * row's decoded thumbnail, sort order, paging and row double-click. It also checks the not-found
 * message, each service's reply to blank keys, and the empty search box. AssertPage reads the
 * thumbnail bytes from dataSet1's items table rather than from the grid. Tests that reuse an open
 * form pass it to Ui.Search, and choices such as category or sort are set before searching.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace AffiliSearch.Tests
{
    public class SearchTests
    {
        /// <summary>グリッドの行数・ページ数表示と、先頭行のサムネイルがスタンドインの画像 (幅 px) に復号されていること</summary>
        static void AssertPage(MainForm form, int rows, string pages, int px)
        {
            DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView1");
            Assert.Equal(rows, grid.RowCount);
            Assert.Equal(pages, Ui.Get<ToolStripLabel>(form, "bindingNavigatorCountItem").Text);
            // The image bytes must decode as a bitmap, so unreadable bytes fail here, and the
            // width shows which image size was stored.
            byte[] image = (byte[])Ui.Get<DataSet>(form, "dataSet1").Tables["items"].Rows[0]["image"];
            using (Bitmap bmp = new Bitmap(new MemoryStream(image)))
                Assert.Equal(px, bmp.Width);
        }

        [Fact]
        public void RakutenSearchFillsGridWithThumbnailsAndPages()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.Search("radioButtonRakuten", "送料無料"))
                {
                    AssertPage(form, 30, "/2", 64);
                    Assert.StartsWith("standin:", (string)Ui.Get<DataGridView>(form, "dataGridView1")[3, 0].Value);
                }
            });
        }

        [Fact]
        public void AmazonSearchUsesChosenCategory()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.OpenForm();
                // The category is chosen on the open form before the search, which must use it.
                Ui.Get<RadioButton>(form, "radioButtonAmazon").PerformClick();
                Ui.Get<ComboBox>(form, "comboBoxCategory").SelectedItem = "家電 エレクトロニクス";
                using (Ui.Search("radioButtonAmazon", "送料無料", form))
                    AssertPage(form, 10, "/2", 64);
            });
        }

        [Fact]
        public void DennouSearchFillsGrid()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.Search("radioButtonDennou", "送料無料"))
                    AssertPage(form, 30, "/2", 64);
            });
        }

        [Fact]
        public void KakakuSearchFillsGrid()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.Search("radioButtonKakaku", "送料無料"))
                    AssertPage(form, 10, "/4", 128);
            });
        }

        [Fact]
        public void SortOrderChangesWhatComesBack()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.OpenForm();
                // With sort set to cheapest first, this title must be the first row.
                Ui.Get<ComboBox>(form, "comboBoxSort").SelectedItem = "価格の安い順";
                using (Ui.Search("radioButtonRakuten", "カメラ", form))
                    Assert.Equal("はじめてのカメラ入門 写真の教科書", Ui.Get<DataGridView>(form, "dataGridView1")[1, 0].Value);
            });
        }

        [Fact]
        public void DoubleClickOpensLinkOfTheRowEvenAfterSorting()
        {
            Ui.Run(() =>
            {
                // Ui.Work is put at the front of PATH with a ':' separator, and the finally block
                // restores the old value.
                string opened = Path.Combine(Ui.Work, "opened.txt"), path = Environment.GetEnvironmentVariable("PATH");
                Environment.SetEnvironmentVariable("PATH", Ui.Work + ":" + path);
                try
                {
                    using (MainForm form = Ui.Search("radioButtonKakaku", "カメラ"))
                    {
                        // ここの Mono の Process.Start は URL を xdg-open に渡さず、PATH 上の同名のプログラムとして実行するので、
                        // 各商品のリンクの名前で、自分の名前を書き出すだけのスクリプトを置く
                        XmlDocument results = new XmlDocument();
                        results.Load(Ui.TempFile("out.xml"));
                        foreach (XmlNode link in results.GetElementsByTagName("link"))
                        {
                            string script = Path.Combine(Ui.Work, link.InnerText.Replace("://", ":/"));
                            Directory.CreateDirectory(Path.GetDirectoryName(script));
                            // The script writes its own path to opened.new and then renames it, so
                            // the polling loop below never reads a half-written file.
                            File.WriteAllText(script, "#!/bin/sh\necho \"$0\" > " + opened + ".new && mv " + opened + ".new " + opened + "\n");
                            Process.Start("chmod", "+x " + script).WaitForExit();
                        }
                        DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView1");
                        object first = grid[3, 0].Value;
                        // Sorting by name, descending, puts a different item in row 0. The
                        // double-click must open the link of the row now shown, whose path ends
                        // with that row's id.
                        grid.Sort(grid.Columns[1], ListSortDirection.Descending);
                        Assert.NotEqual(first, grid[3, 0].Value);
                        Ui.Call(form, "dataGridView1_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, 0));
                        // Polls up to 100 × 100 ms, about 10 s, for the script to write its file.
                        for (int i = 0; i < 100 && !File.Exists(opened); i++)
                            Thread.Sleep(100);
                        Assert.EndsWith("/item/" + grid[3, 0].Value, File.ReadAllText(opened).Trim());
                    }
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            });
        }

        [Fact]
        public void NextAndLastPageLoadThatPage()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.Search("radioButtonKakaku", "送料無料"))
                {
                    DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView1");
                    object first = grid[3, 0].Value;
                    Ui.Click(form, "bindingNavigatorMoveNextItem_Click");
                    Ui.WaitGrid(form);
                    // The next page must show position 2 with 10 different rows. The last page of
                    // this search holds 2 rows.
                    Assert.Equal("2", Ui.Get<ToolStripTextBox>(form, "bindingNavigatorPositionItem").Text);
                    Assert.Equal(10, grid.RowCount);
                    Assert.NotEqual(first, grid[3, 0].Value);
                    Ui.Click(form, "bindingNavigatorMoveLastItem_Click");
                    Ui.WaitGrid(form);
                    Assert.Equal(2, grid.RowCount);
                }
            });
        }

        [Fact]
        public void NoMatchShowsNotFoundOnEachService()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.OpenForm();
                foreach (string radio in new[] { "radioButtonRakuten", "radioButtonAmazon", "radioButtonDennou", "radioButtonKakaku" })
                {
                    using (Ui.Dialogs seen = Ui.Messages(DialogResult.OK))
                    {
                        Ui.Search(radio, "存在しない商品", form);
                        // The message must quote the search text in 「」 and say nothing was found,
                        // for each of the four services in turn.
                        Assert.Contains(seen.Texts, m => m.Contains("「存在しない商品」") && m.Contains("見つかりませんでした"));
                    }
                }
                form.Dispose();
            });
        }

        [Fact]
        public void MissingKeyReplyShowsServiceError()
        {
            Ui.Run(() =>
            {
                MainForm form = Ui.OpenForm();
                Ui.Get<TextBox>(form, "textBoxSearch").Text = "カメラ";
                // Each key names a private search method, called with argument 1, paired with the
                // text expected in that service's error reply.
                var cases = new Dictionary<string, string> {
                    { "searchRakuten", "入力データに誤りがります" },
                    { "searchAmazon", "AWS.MissingParameters" },
                    { "searchDennou", "アクセスキーが指定されていません" },
                    { "searchKakaku", "パラメータの値が入っていないか、不正です" } };
                // Blank keys for every service make each reply an error. The secret key is set
                // non-empty.
                MainForm.rtInfo.affiliateID = "";
                MainForm.aInfo.accessKeyId = "";
                MainForm.aInfo.SecretAccessKey = "secret";
                MainForm.dInfo.accessCode = "";
                MainForm.kInfo.apiCode = "";
                foreach (var c in cases)
                {
                    using (Ui.Dialogs seen = Ui.Messages(DialogResult.No))
                    {
                        Ui.Call(form, c.Key, 1);
                        Assert.Contains(seen.Texts, m => m.Contains(c.Value));
                    }
                    // After an error reply the grid must stay empty.
                    Assert.Equal(0, Ui.Get<DataGridView>(form, "dataGridView1").RowCount);
                }
                form.Dispose();
            });
        }

        [Fact]
        public void EmptySearchBoxAsksForProductName()
        {
            Ui.Run(() =>
            {
                using (MainForm form = new MainForm())
                {
                    form.Show();
                    using (Ui.Dialogs seen = Ui.Messages(DialogResult.OK))
                    {
                        // With the search box empty, the click must show exactly this one message.
                        Ui.Click(form, "buttonSearch_Click");
                        Assert.Equal(new[] { "商品名が指定されていません" }, seen.Texts);
                    }
                }
            });
        }
    }
}
