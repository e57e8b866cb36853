/*
 * Checks that ticking and unticking grid rows keeps the selection list, the status text and
 * list.xml in step. Ticks follow products across a repeated search. ListXmlIds reads the id
 * elements of list.xml in document order, so it must match the grid's id column in pick order. A
 * second test checks the tick-all menu and that ticking stops once the selected count reaches the
 * value set on numOfSelLists.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace AffiliSearch.Tests
{
    public class PickTests
    {
        /// <summary>
        /// GetElementsByTagName finds id elements at any depth, in document order. An empty list
        /// yields an empty array.
        /// </summary>
        static string[] ListXmlIds()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Ui.TempFile("list.xml"));
            XmlNodeList ids = doc.GetElementsByTagName("id");
            string[] result = new string[ids.Count];
            for (int i = 0; i < ids.Count; i++)
                result[i] = ids[i].InnerText;
            return result;
        }

        [Fact]
        public void TickingRowsFillsListAndKeepsTicksAcrossSearches()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.Search("radioButtonKakaku", "カメラ"))
                {
                    DataGridView grid = Ui.Get<DataGridView>(form, "dataGridView1");
                    // Column 1 holds the product name and column 3 its id.
                    string name0 = (string)grid[1, 0].Value, name2 = (string)grid[1, 2].Value;
                    string id0 = (string)grid[3, 0].Value, id2 = (string)grid[3, 2].Value;
                    Ui.Tick(form, 0);
                    Ui.Tick(form, 2);
                    Assert.Equal(new[] { name0, name2 }, Ui.ListNames(form));
                    Assert.Equal("2件選択", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelDataGridView").Text);
                    Assert.Equal(new[] { id0, id2 }, ListXmlIds());

                    // Unticking row 0 removes only that pick, and ticking row 3 adds it at the
                    // end: [name0, name2] becomes [name2, name3].
                    Ui.Tick(form, 0);
                    Ui.Tick(form, 3);
                    string name3 = (string)grid[1, 3].Value, id3 = (string)grid[3, 3].Value;
                    Assert.Equal(new[] { name2, name3 }, Ui.ListNames(form));
                    Assert.Equal(new[] { id2, id3 }, ListXmlIds());

                    // 同じ検索をやり直しても、選択済みの商品だけにチェックが戻り、一覧はそのまま
                    Ui.Search("radioButtonKakaku", "カメラ", form);
                    Assert.Equal("false", grid[0, 0].Value.ToString().ToLower());
                    Assert.Equal("true", grid[0, 2].Value.ToString().ToLower());
                    Assert.Equal(new[] { name2, name3 }, Ui.ListNames(form));
                    Assert.Equal(new[] { id2, id3 }, ListXmlIds());
                }
            });
        }

        [Fact]
        public void CheckAllTicksEveryRowAndLimitRefusesMore()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.Search("radioButtonKakaku", "送料無料"))
                {
                    // Tick-all on a 10-row page gives 10 names and 10 ids in list.xml.
                    Ui.Click(form, "すべてチェックCToolStripMenuItem_Click");
                    Assert.Equal(10, Ui.ListNames(form).Length);
                    Assert.Equal(10, ListXmlIds().Length);

                    Ui.Search("radioButtonKakaku", "送料無料", form);
                    // numOfSelLists is forced to 100. A tick on the next page must then be refused
                    // with a message, and the count stays at 100.
                    Ui.Set(form, "numOfSelLists", 100);
                    using (Ui.Dialogs seen = Ui.Messages(DialogResult.OK))
                    {
                        Ui.Click(form, "bindingNavigatorMoveNextItem_Click");
                        Ui.WaitGrid(form);
                        Ui.Tick(form, 0);
                        Assert.Contains("これ以上選択できません", seen.Texts);
                    }
                    Assert.Equal(100, Ui.Get<int>(form, "numOfSelLists"));
                }
            });
        }
    }
}
