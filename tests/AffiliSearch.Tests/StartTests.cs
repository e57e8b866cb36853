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
                    Assert.True(Ui.Get<RadioButton>(form, "radioButtonRakuten").Checked);
                    ComboBox category = Ui.Get<ComboBox>(form, "comboBoxCategory");
                    ComboBox sort = Ui.Get<ComboBox>(form, "comboBoxSort");
                    Assert.Equal("すべての商品", category.SelectedItem);
                    Assert.True(category.Items.Count > 30);
                    Assert.Equal("感想件数順", sort.SelectedItem);
                    Assert.NotNull(form.Icon);
                }
            });
        }
    }
}
