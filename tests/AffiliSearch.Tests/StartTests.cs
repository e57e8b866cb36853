/*
 * Each test shows MainForm on the shared UI thread through Ui.Run and pumps pending messages. It
 * then reads private controls by field name to check the startup state. Two tests first write a
 * saved window to settings.xml, which Ui.Run deletes afterwards.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AffiliSearch.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormOpensWithRakutenAndFilledCombos()
        {
            Ui.Run(() =>
            {
                using (MainForm form = new MainForm())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.True(form.Visible);
                    // The radio button and combo boxes are private fields, so Ui.Get finds them by
                    // reflection and the field names must match the form's.
                    Assert.True(Ui.Get<RadioButton>(form, "radioButtonRakuten").Checked);
                    ComboBox category = Ui.Get<ComboBox>(form, "comboBoxCategory");
                    ComboBox sort = Ui.Get<ComboBox>(form, "comboBoxSort");
                    Assert.Equal("すべての商品", category.SelectedItem);
                    Assert.True(category.Items.Count > 30);
                    Assert.Equal("感想件数順", sort.SelectedItem);
                    // 既定のアイコンではなく、埋め込みの AffiliSearch.ico
                    MemoryStream shown = new MemoryStream(), embedded = new MemoryStream();
                    form.Icon.Save(shown);
                    // GetManifestResourceStream returns null for an unknown resource name, so a
                    // renamed resource fails here with an exception rather than an assertion.
                    typeof(MainForm).Assembly.GetManifestResourceStream("AffiliSearch.AffiliSearch.ico").CopyTo(embedded);
                    Assert.Equal(embedded.ToArray(), shown.ToArray());
                }
            });
        }

        [Fact]
        public void LeftPanelLaysOutAtSavedWindowSize()
        {
            Ui.Run(() =>
            {
                // 前回と違うサイズで保存されていても、左のパネルはその幅に合わせて並べる
                File.WriteAllText("settings.xml", "<settings><window left='22' top='22' width='800' height='600' state='Normal' /></settings>");
                using (MainForm form = new MainForm())
                {
                    form.Show();
                    Application.DoEvents();
                    Panel panel = Ui.Get<SplitContainer>(form, "splitContainer1").Panel1;
                    GroupBox asp = Ui.Get<GroupBox>(form, "groupBoxASP");
                    TextBox search = Ui.Get<TextBox>(form, "textBoxSearch");
                    // Equal margins on both sides: with a panel 300 wide and the group box at Left
                    // 6, its width must be 300 - 12 = 288.
                    Assert.Equal(panel.Width - asp.Left * 2, asp.Width);
                    Assert.Equal(Ui.Get<GroupBox>(form, "groupBoxShohin").Width - search.Left * 2, search.Width);
                }
            });
        }

        [Fact]
        public void MainWindowKeepsItsMinimumSize()
        {
            Ui.Run(() =>
            {
                // 保存されたウィンドウのサイズが最小より小さくても、最小サイズで開く
                File.WriteAllText("settings.xml", "<settings><window left='0' top='0' width='300' height='200' /></settings>");
                using (MainForm form = new MainForm())
                {
                    form.Show();
                    Assert.Equal(form.MinimumSize, form.Size);
                    form.Size = new Size(400, 300);
                    Application.DoEvents();
                    // The size still equals MinimumSize after asking for 400x300, which holds only
                    // when the minimum is at least 400 by 300 and the request is clamped up to it.
                    Assert.Equal(form.MinimumSize, form.Size);
                    Assert.True(form.Visible);
                    // A positive width for column 1 shows that the grid's columns were still laid
                    // out at the clamped size.
                    Assert.True(Ui.Get<DataGridView>(form, "dataGridView1").Columns[1].Width > 0);
                }
            });
        }
    }
}
