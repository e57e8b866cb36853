/*
 * Tests the options dialog, saving and reloading settings, the exit menu, the about box and the
 * help file. Tests set MainForm's static key holders kInfo, rtInfo and aInfo directly, and those
 * values stay set across tests. Closing or exiting the form writes settings.xml in the current
 * directory and removes the temp folder. A newly constructed MainForm reads the saved values back,
 * as the round-trip test shows.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AffiliSearch.Tests
{
    public class OptionTests
    {
        /// <summary>
        /// Scans Application.OpenForms for an OptionForm. A null result means no options dialog is
        /// open, which tests use to confirm it closed.
        /// </summary>
        static OptionForm OpenOptions()
        {
            foreach (Form f in Application.OpenForms)
                if (f is OptionForm)
                    return (OptionForm)f;
            return null;
        }

        [Fact]
        public void OptionsDialogShowsKeysWarnsBlanksAndStoresThem()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.OpenForm())
                {
                    // With apiCode at the default code, the dialog shows an empty box and the
                    // warning icon for that key.
                    MainForm.kInfo.apiCode = MainForm.kakakuComDefApiCode;
                    Ui.Click(form, "オプションOToolStripMenuItem_Click");
                    OptionForm options = OpenOptions();
                    Application.DoEvents();
                    Assert.Equal("AKIDTEST", options.textBoxAmzAkID.Text);
                    Assert.Equal("dws-test", options.textBoxDwsAC.Text);
                    Assert.Equal("", options.textBoxKakakuCom.Text);
                    Assert.True(Ui.Get<PictureBox>(options, "pictureBoxKakakuCom").Visible);
                    Assert.False(Ui.Get<PictureBox>(options, "pictureBoxWarningRakuten").Visible);

                    options.textBoxKakakuCom.Text = "new-kakaku";
                    options.textBoxRakutenID.Text = " ";
                    // A single space counts as blank: on update, rtInfo.affiliateID falls back to
                    // rakutenDefAffiliateID and its warning appears. The new non-empty code hides
                    // the other warning.
                    Ui.Click(options, "buttonUpdate_Click");
                    Assert.Equal("new-kakaku", MainForm.kInfo.apiCode);
                    Assert.Equal(MainForm.rakutenDefAffiliateID, MainForm.rtInfo.affiliateID);
                    Assert.True(Ui.Get<PictureBox>(options, "pictureBoxWarningRakuten").Visible);
                    Assert.False(Ui.Get<PictureBox>(options, "pictureBoxKakakuCom").Visible);
                    Ui.Click(options, "buttonOk_Click");
                    // OK must close the dialog, so it no longer appears among the open forms.
                    Assert.Null(OpenOptions());
                }
            });
        }

        [Fact]
        public void SearchWithoutKeyOffersOptionsDialog()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.OpenForm())
                {
                    MainForm.kInfo.apiCode = "";
                    Ui.Get<RadioButton>(form, "radioButtonKakaku").PerformClick();
                    Ui.Get<TextBox>(form, "textBoxSearch").Text = "カメラ";
                    // An empty apiCode makes the search stop at a prompt. With that prompt
                    // answered Yes, the options dialog opens and no rows are loaded.
                    using (Ui.Dialogs seen = Ui.Messages(DialogResult.Yes))
                    {
                        Ui.Click(form, "buttonSearch_Click");
                        Assert.Contains(seen.Texts, m => m.StartsWith("価格.comのAPIアクセスキーが設定されていません。"));
                    }
                    OptionForm options = OpenOptions();
                    Assert.NotNull(options);
                    Assert.Equal(0, Ui.Get<DataGridView>(form, "dataGridView1").RowCount);
                    // The dialog is closed here so OpenOptions in later tests does not find it
                    // left open.
                    options.Close();
                }
            });
        }

        [Fact]
        public void SettingsAreWrittenOnCloseAndReadBack()
        {
            Ui.Run(() =>
            {
                // No using block here: form.Close must write settings.xml and remove the temp
                // folder itself, as asserted below.
                MainForm form = Ui.OpenForm();
                MainForm.aInfo.accessKeyId = "kept-key";
                Ui.Get<ComboBox>(form, "comboBoxBunkatsu").SelectedItem = "上下左右";
                Ui.Get<NumericUpDown>(form, "numericUpDownColums").Value = 3;
                Ui.Get<CheckBox>(form, "checkBoxThumbnail").Checked = true;
                Ui.Get<ComboBox>(form, "comboBoxImageSize").SelectedItem = "大";
                // saveDirHtmlSource is private state set by reflection, and its value must survive
                // the round trip.
                Ui.Set(form, "saveDirHtmlSource", "/tmp/html-folder");
                form.Close();
                Assert.True(File.Exists("settings.xml"));
                Assert.False(Directory.Exists(Ui.TempFile("")));

                // accessKeyId is cleared before the new form is built, so the kept-key seen
                // afterward can only come from settings.xml.
                MainForm.aInfo.accessKeyId = null;
                using (MainForm again = new MainForm())
                {
                    Assert.Equal("kept-key", MainForm.aInfo.accessKeyId);
                    Assert.Equal("上下左右", Ui.Get<ComboBox>(again, "comboBoxBunkatsu").SelectedItem);
                    Assert.Equal(3, Ui.Get<NumericUpDown>(again, "numericUpDownColums").Value);
                    Assert.True(Ui.Get<CheckBox>(again, "checkBoxThumbnail").Checked);
                    Assert.Equal("大", Ui.Get<ComboBox>(again, "comboBoxImageSize").SelectedItem);
                    Assert.Equal("/tmp/html-folder", Ui.Get<string>(again, "saveDirHtmlSource"));
                }
            });
        }

        [Fact]
        public void ExitSavesSettingsAndRemovesTempFolder()
        {
            // settings.xml is deleted first, so the file found afterward was written by the exit
            // menu.
            File.Delete("settings.xml");
            Ui.Run(() =>
            {
                MainForm form = Ui.OpenForm();
                Assert.True(Directory.Exists(Ui.TempFile("")));
                // Exit must dispose the form, save settings and delete the temp folder that
                // existed while it was open.
                Ui.Click(form, "終了XToolStripMenuItem_Click");
                Assert.True(form.IsDisposed);
                Assert.True(File.Exists("settings.xml"));
                Assert.False(Directory.Exists(Ui.TempFile("")));
            });
        }

        [Fact]
        public void AboutBoxShowsNameVersionAndCopyright()
        {
            Ui.Run(() =>
            {
                using (MainForm form = Ui.OpenForm())
                {
                    string text = null;
                    using (new Ui.Dialogs(f =>
                    {
                        // The labels are read while the about box is still open inside the
                        // callback. okButton then closes it, so the menu handler returns.
                        text = Ui.Get<Label>(f, "labelProductName").Text + "|" + Ui.Get<Label>(f, "labelVersion").Text + "|" + Ui.Get<Label>(f, "labelCopyright").Text;
                        Ui.Get<Button>(f, "okButton").PerformClick();
                    }))
                        Ui.Click(form, "バージョン情報AToolStripMenuItem_Click");
                    Assert.Equal("アフィリサーチ|バージョン 1.0.0.0|Copyright © AffiliSearch", text);
                }
            });
        }

        /// <summary>
        /// ISO-8859-1 maps each byte to one char, so the binary chm can be read as text and
        /// searched for the ASCII page paths.
        /// </summary>
        [Fact]
        public void HelpFileIsBesideTheProgram()
        {
            // Help.ShowHelp は作業フォルダの AffiliSearch.chm を開く。目次と tutorial.htm (#3: 広告作成) を含む
            string chm = File.ReadAllText("AffiliSearch.chm", System.Text.Encoding.GetEncoding("iso-8859-1"));
            Assert.Contains("/tutorial.htm", chm);
            Assert.Contains("/index.htm", chm);
        }
    }
}
