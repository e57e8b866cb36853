/*
 * Builds the HTML ad markup for the ad-building tab, keeps the selection list in step with its
 * backing array, and stores settings in settings.xml. makeSourceTD turns one selected item into a
 * single table cell by re-reading the item XML file, and most control handlers just call
 * makeSource so the generated HTML is rebuilt after every option change. The list buttons keep
 * listViewSelect rows and selList entries at matching indices, with numOfSelLists as the count of
 * used slots, while delFlg and selectChangingFlg are flags shared with other handlers. ReadID
 * fills the service login fields and window layout from settings.xml, and WriteID rewrites that
 * file from the current values using the same element and attribute names.
 */
using System;
using System.Drawing;
using System.IO;
using System.Web;
using System.Windows.Forms;
using System.Xml;

namespace AffiliSearch
{
    public partial class MainForm : Form
    {
        #region サムネイル生成関連
        /// <summary>
        /// Reloads the list XML from fPath + listXml on every call and walks each "items" element,
        /// copying its child values into targetItem until one whose id equals item.id is found,
        /// then builds one td cell from that data by itemType: 画像 (image), 商品情報 (product info) or
        /// 詳細説明 (description). Any other itemType gives a cell holding only its opening and closing
        /// tags.
        /// </summary>
        private String makeSourceTD(selListStruct item, String itemType, int colspan)
        {
            String tdSource = null;
            // One targetItems value is reused for every node; Initialize at the top of each pass
            // clears it so values from an earlier item can't carry into the next one.
            targetItems targetItem = new targetItems();
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while loading.
            doc.XmlResolver = null;
            doc.Load(fPath + listXml);
            // GetElementsByTagName matches "items" elements at any depth, in document order.
            XmlNodeList nodes = doc.DocumentElement.GetElementsByTagName("items");		//「商品情報」ノード名

            for (int iNodes = 0; iNodes < nodes.Count; iNodes++)
            {
                targetItem.Initialize();

                // Each child element's name decides which field gets its text; names not handled
                // in the switch are skipped.
                for (int i = 0; i < nodes.Item(iNodes).ChildNodes.Count; i++)	//「商品情報」子要素数だけ繰り返し
                {
                    XmlNode n = nodes.Item(iNodes).ChildNodes.Item(i);

                    switch (n.Name)
                    {
                        case "id":	//id：ID
                            targetItem.id = n.FirstChild.Value;
                            break;

                        // Only the image element matching the size combo (小 small, 中 medium, 大
                        // large) sets imageUrl; an empty element gives "" so the image cell below
                        // is left blank.
                        case "imageSmall":
                            if (comboBoxImageSize.Text == "小")
                            {
                                if (n.ChildNodes.Count == 0)	//要素にテキストが無い場合
                                {
                                    targetItem.imageUrl = "";
                                }
                                else
                                {
                                    targetItem.imageUrl = n.FirstChild.Value;
                                }
                            }
                            break;

                        case "imageMedium":
                            if (comboBoxImageSize.Text == "中")
                            {
                                if (n.ChildNodes.Count == 0)	//要素にテキストが無い場合
                                {
                                    targetItem.imageUrl = "";
                                }
                                else
                                {
                                    targetItem.imageUrl = n.FirstChild.Value;
                                }
                            }
                            break;

                        case "imageLarge":
                            if (comboBoxImageSize.Text == "大")
                            {
                                if (n.ChildNodes.Count == 0)	//要素にテキストが無い場合
                                {
                                    targetItem.imageUrl = "";
                                }
                                else
                                {
                                    targetItem.imageUrl = n.FirstChild.Value;
                                }
                            }

                            // The large image is stored in imageUrlLarge whatever size is chosen,
                            // because the thumbnail popup in the image cell always shows the large
                            // picture.
                            if (n.ChildNodes.Count == 0)	//要素にテキストが無い場合
                            {
                                targetItem.imageUrlLarge = "";
                            }
                            else
                            {
                                targetItem.imageUrlLarge = n.FirstChild.Value;
                            }
                            break;

                        case "productName":	//productName：商品名
                            // The product name comes from the passed item rather than the XML, so
                            // the name held in the selection list is what appears in the ad.
                            targetItem.productName = item.productName;
                            break;

                        case "price":
                            // Prices are kept as text exactly as found; an empty element becomes
                            // "" so the matching price line below is skipped.
                            if (n.ChildNodes.Count > 0)	//要素にテキストがある場合
                            {
                                targetItem.price = n.FirstChild.Value;
                            }
                            else
                            {
                                targetItem.price = "";
                            }
                            break;

                        case "newPrice":
                            if (n.ChildNodes.Count > 0)	//要素にテキストがある場合
                            {
                                targetItem.newPrice = n.FirstChild.Value;
                            }
                            else
                            {
                                targetItem.newPrice = "";
                            }
                            break;

                        case "usedPrice":
                            if (n.ChildNodes.Count > 0)	//要素にテキストがある場合
                            {
                                targetItem.usedPrice = n.FirstChild.Value;
                            }
                            else
                            {
                                targetItem.usedPrice = "";
                            }
                            break;

                        case "availability":	//availability：対象商品の入荷状態
                            if (n.ChildNodes.Count == 0)	//要素にテキストが無い場合
                            {
                                targetItem.detail = null;
                            }
                            else
                            {
                                targetItem.availability = n.FirstChild.Value;
                            }
                            break;

                        case "manufacturer":	//manufacturer：メーカー名
                            if (n.ChildNodes.Count == 0)	//要素にテキストが無い場合
                            {
                                targetItem.detail = null;
                            }
                            else
                            {
                                targetItem.manufacturer = n.FirstChild.Value;
                            }
                            break;

                        case "link":	//link：リンク先URL
                            targetItem.link = n.FirstChild.Value;
                            break;

                        // A null detail adds nothing when it is concatenated into the description
                        // cell.
                        case "detail":	//detail：商品説明
                            if (n.ChildNodes.Count == 0)	//要素にテキストが無い場合
                            {
                                targetItem.detail = null;
                            }
                            else
                            {
                                targetItem.detail = n.FirstChild.Value;
                            }
                            break;

                        // asp decides below whether the manufacturer field is labelled as a shop
                        // or as a maker.
                        case "asp":	//asp：アフィリエイトサービスプロバイダ名
                            if (n.ChildNodes.Count == 0)	//要素にテキストが無い場合
                            {
                                targetItem.asp = null;
                            }
                            else
                            {
                                targetItem.asp = n.FirstChild.Value;
                            }
                            break;

                    }   //switch(n.Name)
                }   //for(int i = 0; i < nodes.Item(iNodes).ChildNodes.Count; i++)    //「商品情報」子要素数だけ繰り返し

                // The id test runs only after every child of the node has been read, so on a match
                // all fields of targetItem belong to that item.
                if (targetItem.id == item.id)    //対象の商品が見つかったら検索を終える
                {
                    break;
                }

            }   //for(int iNodes = 0; iNodes < nodes.Count; iNodes++)

            // colspan 0 means no colspan attribute; for example colspan 3 gives "<td colspan='3'",
            // and an image cell then becomes "<td colspan='3' width=100>".
            if (colspan == 0)
            {
                tdSource = "<td";
            }
            else
            {
                tdSource = "<td colspan='" + colspan.ToString() + "'";
            }

            // Image cells get a fixed width of 100; text cells are aligned left and top.
            if (itemType == "画像")
            {
                tdSource += " width=100";
            }
            else
            {
                tdSource += " align=left valign=top";
            }

            tdSource += ">";
            
            switch (itemType)
            {
                case "画像":    //アイテムタイプ「画像」
                    // An empty imageUrl leaves the image cell as just its td tags.
                    if (targetItem.imageUrl != "")
                    {
                        // With thumbnails on, the link gets class 'af' and also holds the large
                        // image inside a span of class 'popup'; otherwise it is a plain link
                        // around the chosen image. Link, image URLs and alt text pass through
                        // HtmlEncode so characters such as &, < and quotes can't break the
                        // attribute values.
                        if (checkBoxThumbnail.Checked)
                        {
                            tdSource = tdSource + "<a href='" + HttpUtility.HtmlEncode(targetItem.link) + "' target='_blank' class='af'>";
                            tdSource = tdSource + "<img src='" + HttpUtility.HtmlEncode(targetItem.imageUrl) + "' alt='" + HttpUtility.HtmlEncode(targetItem.productName) + "' border='0'>";
                            tdSource += "<span class='popup'>";
                            tdSource = tdSource + "<img src='" + HttpUtility.HtmlEncode(targetItem.imageUrlLarge) + "' alt='" + HttpUtility.HtmlEncode(targetItem.productName) + "' border='0'>";
                            tdSource += "</span></a>";
                        }
                        else
                        {
                            tdSource = tdSource + "<a href='" + HttpUtility.HtmlEncode(targetItem.link) + "' target='_blank'>";
                            tdSource = tdSource + "<img src='" + HttpUtility.HtmlEncode(targetItem.imageUrl) + "' alt='" + HttpUtility.HtmlEncode(targetItem.productName) + "' border='0'></a>";
                        }
                    }
                    break;

                case "商品情報":    //アイテムタイプ「商品情報」
                    {
                        tdSource = tdSource + "<a href='" + HttpUtility.HtmlEncode(targetItem.link) + "' target='_blank'>";
                        // numericUpDown1 sets the name's font size, with 0 meaning no font tag; a
                        // value of 2 wraps the name in "<font size=2>" and "</font>".
                        if (numericUpDown1.Value != 0) { tdSource += "<font size=" + numericUpDown1.Value + ">"; }
                        tdSource = tdSource + HttpUtility.HtmlEncode(targetItem.productName);
                        if (numericUpDown1.Value != 0) { tdSource += "</font>"; }
                        tdSource = tdSource + "</a>";

                        // The manufacturer line is added only when this option is on and the value
                        // is neither null nor empty.
                        if (checkBoxManufacturer.Checked)   //メーカー表示のチェックボックスがTRUEのとき
                        {
                            if (targetItem.manufacturer != null && targetItem.manufacturer != "")
                            {
                                // For items whose asp is 楽天 or RakuAPI the manufacturer field is
                                // labelled as the shop (販売店); every other source labels it as the
                                // maker (メーカー).
                                if ((targetItem.asp == "楽天") || (targetItem.asp == "RakuAPI"))    //楽天市場の場合
                                {
                                    tdSource = tdSource + "<br>販売店：" + HttpUtility.HtmlEncode(targetItem.manufacturer);
                                }
                                else
                                {
                                    tdSource = tdSource + "<br>メーカー：" + HttpUtility.HtmlEncode(targetItem.manufacturer);
                                }
                            }
                        }

                        if (checkBoxHasso.Checked)   //商品配送状態のチェックボックスがTRUEのとき
                        {
                            if (targetItem.availability != null && targetItem.availability != "")
                            {
                                tdSource = tdSource + "<br>発送：" + HttpUtility.HtmlEncode(targetItem.availability);
                            }
                        }

                        // The three price options only count while checkBoxKakaku is on; each
                        // enabled line is written only when its value is non-empty, and new and
                        // used prices get the suffix より ("from").
                        if (checkBoxKakaku.Checked)   //商品価格のチェックボックスがTRUEのとき
                        {
                            if (checkBoxKakaku1.Checked)   //通常価格のチェックボックスがTRUEのとき
                            {
                                if (targetItem.price != null && targetItem.price != "")
                                {
                                    tdSource = tdSource + "<br>価格：" + HttpUtility.HtmlEncode(targetItem.price);
                                }
                            }

                            if (checkBoxKakaku2.Checked)   //新品最安価格のチェックボックスがTRUEのとき
                            {
                                if (targetItem.newPrice != null && targetItem.newPrice != "")
                                {
                                    tdSource = tdSource + "<br>新品価格：" + HttpUtility.HtmlEncode(targetItem.newPrice) + "より";
                                }
                            }

                            if (checkBoxKakaku3.Checked)   //中古最安価格のチェックボックスがTRUEのとき
                            {
                                if (targetItem.usedPrice != null && targetItem.usedPrice != "")
                                {
                                    tdSource = tdSource + "<br>ユーズド価格：" + HttpUtility.HtmlEncode(targetItem.usedPrice) + "より";
                                }
                            }
                        }
                    }
                    break;

                case "詳細説明"://アイテムタイプ「詳細説明」
                    {
                        // The description font size follows the same rule as the name, using
                        // numericUpDown2, where 0 means no font tag.
                        if (numericUpDown2.Value != 0) { tdSource += "<font size=" + numericUpDown2.Value + ">"; }
                        tdSource = tdSource + targetItem.detail;
                        if (numericUpDown2.Value != 0) { tdSource += "</font>"; }
                    }
                    break;
            }
            tdSource += "</td>";

            return tdSource;
        }
        #endregion

        #region tabControlイベントハンドラ
        /// <summary>
        /// Clears the status bar parts on every tab change, then acts on the new tab. Showing the
        /// results tab refreshes its checkboxes only when delFlg is set, which buttonDelete_Click
        /// does. Showing the ad tab with an empty selection list sends the user back to tab 0 with
        /// a message and opens the help tutorial topic on Yes; with entries in the list it rebuilds
        /// the HTML.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            toolStripStatusLabelWarningImage.Visible = false;
            toolStripStatusLabelDataGridView.Visible = false;
            toolStripStatusLabelDataGridView.Text = "";
            toolStripStatusLabelBrowser.Text = "";

            // Tabs are told apart by their caption text, so a renamed caption stops its case from
            // matching.
            switch (tabControl1.SelectedTab.Text)
            {
                case "検索結果":    //「検索結果」タブのとき
                    if (delFlg)
                    {
                        refreshDataGridViewCheckBox();  //「検索結果」タブのチェックボックスをアップデート
                        dataGridView1.Focus();
                    }
                    break;

                case "広告作成":    //「広告作成」タブのとき
                    if (listViewSelect.Items.Count == 0)    //選択数が0のとき
                    {
                        //ダイアログ表示するメッセージを作成
                        String s;
                        // No grid rows means no search has run yet, so the message asks for a
                        // search and focus goes to the search box; otherwise it asks the user to
                        // tick items in the grid.
                        if (dataGridView1.RowCount == 0)    //「商品検索」タブ側での検索結果が0、つまりは検索していないとき
                        {
                            s = "[広告作成]するためには、まず商品を検索する必要があります。";
                            textBoxSearch.Focus();
                        }
                        else
                        {
                            s = "商品が選択されていません。\n[検索結果]一覧より任意の商品を選択（チェックボックスON）してください。";
                            dataGridView1.Focus();
                        }
                        s += "\n\n詳細はヘルプを参照ください。\n[はい]を選択するとヘルプを開きます。";

                        //「商品検索」タブの選択無しによるメッセージ表示
                        tabControl1.SelectedIndex = 0;
                        if (MessageBox.Show(s, "アフィリサーチ", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)
                            == DialogResult.Yes)
                        {
                            //ヘルプ表示
                            Help.ShowHelp(this, "AffiliSearch.chm", "tutorial.htm#3");
                        }
                    }
                    else
                    {
                        makeSource();
                    }
                    break;
            }
        }
        #endregion

        #region controlイベントハンドラ
        /// <summary>
        /// Selects all of the generated text when the box gets focus, so it can be copied in one
        /// step.
        /// </summary>
        private void textBoxHtmlSource_Enter(object sender, EventArgs e)
        {
            textBoxHtmlSource.SelectionStart = 0;
            textBoxHtmlSource.SelectionLength = textBoxHtmlSource.TextLength;
        }

        /// <summary>
        /// Like the handlers below it, a change to an ad option just rebuilds the HTML through
        /// makeSource; none of them edits the markup directly.
        /// </summary>
        private void comboBoxItem1_SelectedIndexChanged(object sender, EventArgs e)
        {
            makeSource();
        }

        private void comboBoxItem2_SelectedIndexChanged(object sender, EventArgs e)
        {
            makeSource();
        }

        private void comboBoxItem3_SelectedIndexChanged(object sender, EventArgs e)
        {
            makeSource();
        }

        private void numericUpDownColums_ValueChanged(object sender, EventArgs e)
        {
            makeSource();
        }

        private void numericUpDownBold_ValueChanged(object sender, EventArgs e)
        {
            makeSource();
        }

        private void comboBoxImageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            makeSource();
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            makeSource();
        }

        private void checkBoxManufacturer_CheckedChanged(object sender, EventArgs e)
        {
            makeSource();
        }

        private void checkBoxThumbnail_CheckedChanged(object sender, EventArgs e)
        {
            makeSource();
        }

        /// <summary>
        /// The three price-type boxes are enabled only while the main price box is checked; their
        /// own checked states are kept, and makeSourceTD ignores them while the main box is off.
        /// </summary>
        private void checkBoxKakaku_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxKakaku1.Enabled = checkBoxKakaku.Checked;
            checkBoxKakaku2.Enabled = checkBoxKakaku.Checked;
            checkBoxKakaku3.Enabled = checkBoxKakaku.Checked;

            makeSource();
        }

        private void checkBoxKakaku1_CheckedChanged(object sender, EventArgs e)
        {
            makeSource();
        }

        private void checkBoxKakaku2_CheckedChanged(object sender, EventArgs e)
        {
            makeSource();
        }

        private void checkBoxKakaku3_CheckedChanged(object sender, EventArgs e)
        {
            makeSource();
        }

        private void checkBoxHasso_CheckedChanged(object sender, EventArgs e)
        {
            makeSource();
        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            makeSource();
        }

        private void checkBoxUchiwaku_CheckedChanged(object sender, EventArgs e)
        {
            makeSource();
        }

        /// <summary>
        /// Border style index 0 disables the border width, color and inner-frame controls with
        /// their labels, and any other style enables them again. makeSource runs first, so the HTML
        /// is rebuilt before the enabled states change.
        /// </summary>
        private void comboBoxBorderStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            makeSource();
            
            if (comboBoxBorderStyle.SelectedIndex == 0)
            {
                label3.Enabled = false;
                label11.Enabled = false;
                numericUpDownBold.Enabled = false;
                buttonBorderColor.Enabled = false;
                checkBoxUchiwaku.Enabled = false;
            }
            else
            {
                label3.Enabled = true;
                label11.Enabled = true;
                numericUpDownBold.Enabled = true;
                buttonBorderColor.Enabled = true;
                checkBoxUchiwaku.Enabled = true;
            }
        }

        /// <summary>
        /// The chosen color is kept in the button's BackColor; makeSource runs whether or not the
        /// dialog was confirmed.
        /// </summary>
        private void buttonBorderColor_Click(object sender, EventArgs e)
        {
            //色の選択をして、OKボタンがクリックされた時はcolorを変更
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                buttonBorderColor.BackColor = colorDialog1.Color;
            }

            makeSource();
        }

        private void checkBoxLink_CheckedChanged(object sender, EventArgs e)
        {
            makeSource();
        }
        #endregion

        #region リスト選択状態クリア
        /// <summary>
        /// selectChangingFlg is raised while items are deselected one at a time and lowered before
        /// a single makeSource call at the end.
        /// </summary>
        private void selListItemAllClear()
        {
            selectChangingFlg = true;

            // Each deselection drops the item from SelectedItems, so going from the end means
            // removing an entry never moves the ones still to be visited.
            for (int i = listViewSelect.SelectedItems.Count - 1; i >= 0; i--)
            {
                listViewSelect.SelectedItems[i].Selected = false;
            }

            selectChangingFlg = false;

            //広告作成編集を更新
            makeSource();
        }
        #endregion

        #region リスト全項目選択
        /// <summary>
        /// Items keeps its size while items are selected, so a forward loop works here; the flag is
        /// handled as in selListItemAllClear.
        /// </summary>
        private void selListItemAllSelect()
        {
            selectChangingFlg = true;

            for (int i = 0; i < listViewSelect.Items.Count; i++)
            {
                listViewSelect.Items[i].Selected = true;
            }

            selectChangingFlg = false;

            //広告作成編集を更新
            makeSource();
        }
        #endregion

        #region 「クリップボードコピー」ボタン
        /// <summary>
        /// Clears the list selection, copies the HTML text and confirms. The true argument keeps
        /// the text on the clipboard after the program exits.
        /// </summary>
        private void buttonClipboard_Click(object sender, EventArgs e)
        {
            try
            {
                //リストの選択状態をクリアする
                selListItemAllClear();

                //クリップボードにコピー
                Clipboard.SetDataObject(textBoxHtmlSource.Text, true);

                MessageBox.Show("クリップボードにコピーしました。", "アフィリサーチ", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception er)
            {
                // The flag is lowered here too, in case the failure happened inside
                // selListItemAllClear after it had been raised.
                selectChangingFlg = false;
                MessageBox.Show("クリップボードのコピーに失敗しました。\n\n[詳細]\n" + er.Message, "アフィリサーチ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 「ファイル出力」ボタン
        /// <summary>
        /// Clears the selection first, as the clipboard button does, then asks where to save.
        /// </summary>
        private void buttonOutput_Click(object sender, EventArgs e)
        {
            //リストクリア
            selListItemAllClear();

            saveHtmlSource();
        }
        #endregion

        #region ファイル名チェック
        /// <summary>
        /// Replaces the characters Windows forbids in file names, plus #, %, &amp; and '.', with
        /// underscores so a list entry's text can serve as a suggested name. For example "A/B:
        /// v1.2" becomes "A_B_ v1_2".
        /// </summary>
        private String fileNameCheck(String filename)
        {
            filename = filename.Replace('#', '_');
            filename = filename.Replace('%', '_');
            filename = filename.Replace('&', '_');
            filename = filename.Replace('*', '_');
            filename = filename.Replace('|', '_');
            filename = filename.Replace('\\', '_');
            filename = filename.Replace(':', '_');
            filename = filename.Replace('"', '_');
            filename = filename.Replace('<', '_');
            filename = filename.Replace('>', '_');
            filename = filename.Replace('.', '_');
            filename = filename.Replace('?', '_');
            filename = filename.Replace('/', '_');

            return filename;
        }
        #endregion

        #region HTMLソース保存
        /// <summary>
        /// Opens the save dialog in the last used folder, suggesting the first list entry's cleaned
        /// text as the name, and writes textBoxHtmlSource wrapped in a minimal html page. The
        /// folder is remembered only after the write succeeds; an IOException is shown in a message
        /// box.
        /// </summary>
        private void saveHtmlSource()
        {
            //ダイアログ設定
            saveFileDialog1.Title = "HTMLソースの保存";
            saveFileDialog1.InitialDirectory = saveDirHtmlSource;

            saveFileDialog1.FileName = "";
            if (listViewSelect.Items.Count > 0)
            {
                //キャプチャリストの頭文字をセット
                saveFileDialog1.FileName = fileNameCheck(listViewSelect.Items[0].Text);
            }
            
            saveFileDialog1.Filter = "HTMLファイル|*.htm;*.html|すべてのファイル|*.*";
            // RestoreDirectory puts the process's current directory back after the dialog, which
            // matters because settings.xml is read and written by relative path.
            saveFileDialog1.RestoreDirectory = true;
            
            //ダイアログ表示、OKの場合はイベント
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    //ファイル出力実行
                    StreamWriter writer = new StreamWriter(saveFileDialog1.FileName);
                    // The StreamWriter(string) constructor writes UTF-8, which matches the charset
                    // declared in the meta tag.
                    writer.WriteLine("<html>");
                    writer.WriteLine("<head>");
                    writer.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html;CHARSET=UTF-8\">");
                    writer.WriteLine("</head>");
                    writer.WriteLine("<body>");
                    writer.WriteLine("");
                    writer.WriteLine(textBoxHtmlSource.Text);
                    writer.WriteLine("");
                    writer.WriteLine("</body>");
                    writer.WriteLine("</html>");
                    writer.Flush();
                    writer.Close();

                    //ディレクトリパスを記憶
                    saveDirHtmlSource = Path.GetDirectoryName(saveFileDialog1.FileName);
                }
                catch (IOException er)
                {
                    MessageBox.Show("HTMLソースの保存に失敗しました。\n\n" + er, "ファイル保存", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            saveFileDialog1.Dispose();
        }
        #endregion

        #region リスト上下変更、削除、クリアボタンイベント
        /// <summary>
        /// Moves the single selected entry up one place by swapping selList[n] with selList[n - 1]
        /// and swapping the row texts, so rows and array slots keep matching indices, and the
        /// selection follows the moved entry. Expects n to be at least 1 since n - 1 is used as an
        /// index. The HTML is rebuilt only while the ad tab is showing; btnMask runs in every case.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            if (listViewSelect.SelectedItems.Count == 1)
            {
                int n = listViewSelect.SelectedItems[0].Index;

                //リスト状態を上下変更
                selListStruct m = selList[n];
                selList[n] = selList[n - 1];
                selList[n - 1] = m;

                String str = listViewSelect.Items[n - 1].Text;
                listViewSelect.Items[n - 1].Text = listViewSelect.Items[n].Text;
                listViewSelect.Items[n].Text = str;

                listViewSelect.Items[n].Selected = false;
                listViewSelect.Items[n - 1].Selected = true;

                switch (tabControl1.SelectedTab.Text)
                {
                    case "広告作成":    //「広告作成」タブのとき
                        makeSource();
                        break;
                }
            }
            btnMask();
        }

        /// <summary>
        /// Same as buttonUp_Click in the other direction; expects n + 1 to be a used slot.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {
            if (listViewSelect.SelectedItems.Count == 1)
            {
                int n = listViewSelect.SelectedItems[0].Index;
                
                //リスト状態を上下変更
                selListStruct m = selList[n];
                selList[n] = selList[n + 1];
                selList[n + 1] = m;

                String str = listViewSelect.Items[n + 1].Text;
                listViewSelect.Items[n + 1].Text = listViewSelect.Items[n].Text;
                listViewSelect.Items[n].Text = str;

                listViewSelect.Items[n].Selected = false;
                listViewSelect.Items[n + 1].Selected = true;

                switch (tabControl1.SelectedTab.Text)
                {
                    case "広告作成":    //「広告作成」タブのとき
                        makeSource();
                        break;
                }
            }
            btnMask();
        }

        /// <summary>
        /// Removes every selected entry from both the array and the list view, then refreshes
        /// whichever tab is showing. delFlg is set so the results tab refreshes its checkboxes when
        /// it is next shown.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listViewSelect.SelectedItems.Count > 0)
            {
                //「検索結果」タブのチェックボックスの状況に変化が起こるため
                delFlg = true;
                
                // Selected items are visited from the highest index down, so each removal leaves
                // the indices of those still to be removed unchanged.
                for (int i = listViewSelect.SelectedItems.Count - 1; i >= 0; i--)
                {
                    numOfSelLists--;
                    // numOfSelLists is decreased first, so this loop shifts the later slots left
                    // by one: with 4 entries and index 1 removed, the count becomes 3 and slots 1
                    // and 2 take the values from slots 2 and 3.
                    for (int j = listViewSelect.SelectedItems[i].Index; j < numOfSelLists; j++)
                    {
                        //リスト状態を詰める
                        selList[j] = selList[j + 1];
                    }

                    //リスト表示を削除
                    listViewSelect.Items.RemoveAt(listViewSelect.SelectedItems[i].Index);
                }

                switch (tabControl1.SelectedTab.Text)
                {
                    case "検索結果":    //「検索結果」タブのとき
                        refreshDataGridViewCheckBox();  //「検索結果」タブのチェックボックスをアップデート
                        break;

                    case "広告作成":    //「広告作成」タブのとき
                        makeSource();
                        break;
                }
            }
            btnMask();
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {   //全クリアボタン

            listClear();
        }

        /// <summary>
        /// Empties the selection by setting the count to 0 and clearing the rows; the selList slots
        /// keep their old values beyond the count.
        /// </summary>
        private void listClear()
        {
            numOfSelLists = 0;
            listViewSelect.Items.Clear();
            switch (tabControl1.SelectedTab.Text)
            {
                case "検索結果":    //「検索結果」タブのとき
                    refreshDataGridViewCheckBox();  //「検索結果」タブのチェックボックスをアップデート
                    break;

                case "広告作成":    //「広告作成」タブのとき
                    makeSource();
                    break;
            }
            btnMask();
        }
        #endregion

        #region 認証ID
        /// <summary>
        /// Loads settings.xml from the current directory; if it can't be loaded, only dInfo is
        /// reset and the form keeps its designer position and size. The login part copies known
        /// attributes into aInfo, dInfo, rtInfo and kInfo, and the window part restores state,
        /// position, size and toolbar positions. Each part has its own catch, so a broken login
        /// section does not stop the window section.
        /// </summary>
        private void ReadID()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;

            try
            {
                doc.Load("settings.xml");
            }
            catch (Exception)
            {
                dInfo.Initialize();
                return;
            }

            XmlElement docEle = doc.DocumentElement;

            #region 認証ID取得
            try
            {
                XmlNodeList nodesL = docEle.GetElementsByTagName("login");  //親ノード(login)の取得
                // Every login element and child is processed in order, so if a service appears
                // twice the later values overwrite the earlier ones.
                for (int iL = 0; iL < nodesL.Count; iL++)        //親ノード(login)の要素数だけ繰り返し
                {
                    //子ノードの取得
                    for (int i = 0; i < nodesL.Item(iL).ChildNodes.Count; i++)
                    {
                        XmlNode n = nodesL.Item(iL).ChildNodes.Item(i);	//子ノード(amazon・dennou・rakuten・kakakuCom)

                        switch (n.Name)
                        {
                            case "amazon":      //通販のAmazon
                                for (int j = 0; j < n.Attributes.Count; j++)
                                {
                                    switch (n.Attributes.Item(j).Name)
                                    {
                                        case "id":
                                            aInfo.id = n.Attributes.Item(j).Value;
                                            break;
                                        case "accessKeyId":
                                            aInfo.accessKeyId = n.Attributes.Item(j).Value;
                                            break;
                                        case "secretAccessKey":
                                            aInfo.SecretAccessKey = n.Attributes.Item(j).Value;
                                            break;
                                    }
                                }
                                break;

                            case "dennou":      //SPのアクセスコード
                                for (int j = 0; j < n.Attributes.Count; j++)
                                {
                                    switch (n.Attributes.Item(j).Name)
                                    {
                                        case "accessCode":
                                            dInfo.accessCode = n.Attributes.Item(j).Value;
                                            break;
                                    }
                                }
                                break;

                            case "rakuten":     //SPのアフィリエイトID
                                for (int j = 0; j < n.Attributes.Count; j++)
                                {
                                    switch (n.Attributes.Item(j).Name)
                                    {
                                        case "id":
                                            rtInfo.affiliateID = n.Attributes.Item(j).Value;
                                            break;
                                    }
                                }
                                break;

                            case "kakakuCom":   //価格.com
                                for (int j = 0; j < n.Attributes.Count; j++)
                                {
                                    switch (n.Attributes.Item(j).Name)
                                    {
                                        case "apiCode":
                                            kInfo.apiCode = n.Attributes.Item(j).Value;
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // On an error partway through, only dInfo is reset; fields already copied into the
                // other info structs keep their values.
                dInfo.Initialize();
            }
            #endregion
            
            #region ウィンドウ取得
            try
            {
                XmlNodeList nodesW = docEle.GetElementsByTagName("window"); //親ノード(window)の取得

                for (int iW = 0; iW < nodesW.Count; iW++)        //親ノード(window)の要素数だけ繰り返し
                {
                    // Attributes that are absent leave 0 and a null state, and a null state takes
                    // the default branch below.
                    int left = 0;
                    int top = 0;
                    int width = 0;
                    int height = 0;
                    String state = null;
                    for (int i = 0; i < nodesW.Item(iW).Attributes.Count; i++)
                    {
                        switch (nodesW[iW].Attributes[i].Name)
                        {
                            case "state":
                                state = nodesW[iW].Attributes[i].Value;
                                break;

                            case "left":
                                // Convert.ToInt32 throws on text that isn't a whole number; the
                                // catch at the end then falls back to a Windows-chosen location
                                // and skips the rest of the window data, toolbar positions
                                // included.
                                left = Convert.ToInt32(nodesW[iW].Attributes[i].Value);
                                break;

                            case "top":
                                top = Convert.ToInt32(nodesW[iW].Attributes[i].Value);
                                break;

                            case "width":
                                width = Convert.ToInt32(nodesW[iW].Attributes[i].Value);
                                break;

                            case "height":
                                height = Convert.ToInt32(nodesW[iW].Attributes[i].Value);
                                break;
                        }
                    }

                    // Maximized and Minimized only set WindowState, and the saved position and
                    // size are not applied; any other value, Normal included, uses the saved
                    // geometry.
                    switch (state)
                    {
                        case "Maximized":
                            WindowState = FormWindowState.Maximized;
                            break;

                        case "Minimized":
                            WindowState = FormWindowState.Minimized;
                            break;

                        default:
                            // The saved top-left corner must lie inside the primary screen's
                            // working area: with a working area 1920 wide, left = 1920 or left =
                            // -8 both fall back, while left = 100, top = 50 places the form there.
                            // Width and height are applied either way.
                            if ((left < 0) ||
                                (left >= Screen.PrimaryScreen.WorkingArea.Width) ||
                                (top < 0) ||
                                (top >= Screen.PrimaryScreen.WorkingArea.Height))
                            {//Windows管理
                                // StartPosition only takes effect when the form is first shown, so
                                // this choice matters only if ReadID runs before then.
                                StartPosition = FormStartPosition.WindowsDefaultLocation;
                            }
                            else
                            {//画面表示最終状態
                                StartPosition = FormStartPosition.Manual;
                                Location = new Point(left, top);
                            }

                            this.Size = new Size(width, height);
                            break;
                    }

                    // Only a toolBar child is read: x1 and y1 place toolStrip1, x2 and y2 place
                    // bindingNavigator1, as WriteID saves them.
                    for (int i = 0; i < nodesW.Item(iW).ChildNodes.Count; i++)
                    {
                        XmlNode n = nodesW.Item(iW).ChildNodes.Item(i);
                        switch (n.Name)
                        {
                            case "toolBar":
                                for (int j = 0; j < n.Attributes.Count; j++)
                                {
                                    switch (n.Attributes.Item(j).Name)
                                    {
                                        case "x1":
                                            toolStrip1.Left = Convert.ToInt32(n.Attributes.Item(j).Value);
                                            break;

                                        case "y1":
                                            toolStrip1.Top = Convert.ToInt32(n.Attributes.Item(j).Value);
                                            break;

                                        case "x2":
                                            bindingNavigator1.Left = Convert.ToInt32(n.Attributes.Item(j).Value);
                                            break;

                                        case "y2":
                                            bindingNavigator1.Top = Convert.ToInt32(n.Attributes.Item(j).Value);
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                StartPosition = FormStartPosition.WindowsDefaultLocation;
                return;
            }
            #endregion
        }

        /// <summary>
        /// Rebuilds settings.xml from scratch each call, so anything not written here is gone from
        /// the file afterwards. Service values are written only when not null and, where a default
        /// constant exists, different from it, so a default is left out of the file; each service
        /// element is still written, possibly with no attributes. Nothing is saved if an error
        /// comes before Save.
        /// </summary>
        private void WriteID()
        {
            try
            {
                XmlDocument doc = new XmlDocument();

                XmlElement root = doc.CreateElement("settings");
                doc.AppendChild(root);

                XmlElement elemlogin = doc.CreateElement("login");
                #region 認証
                XmlNode amazon = doc.CreateElement("amazon");
                // The amazon id is omitted when it equals amazonDefId; accessKeyId and
                // secretAccessKey are written whenever they are not null.
                if ((aInfo.id != null) && (aInfo.id != amazonDefId))
                {
                    XmlAttribute aid = doc.CreateAttribute("id");
                    aid.Value = aInfo.id;
                    amazon.Attributes.Append(aid);
                }
                if (aInfo.accessKeyId != null)
                {
                    XmlAttribute aaccessKeyId = doc.CreateAttribute("accessKeyId");
                    aaccessKeyId.Value = aInfo.accessKeyId;
                    amazon.Attributes.Append(aaccessKeyId);
                }
                if (aInfo.SecretAccessKey != null)
                {
                    XmlAttribute aSecretAccessKey = doc.CreateAttribute("secretAccessKey");
                    aSecretAccessKey.Value = aInfo.SecretAccessKey;
                    amazon.Attributes.Append(aSecretAccessKey);
                }
                elemlogin.AppendChild(amazon);

                XmlNode dennou = doc.CreateElement("dennou");
                if ((dInfo.accessCode != null) && (dInfo.accessCode != dennouDefAccessCode))
                {
                    XmlAttribute naccesscode = doc.CreateAttribute("accessCode");
                    naccesscode.Value = dInfo.accessCode;
                    dennou.Attributes.Append(naccesscode);
                }
                elemlogin.AppendChild(dennou);

                XmlNode rakuten = doc.CreateElement("rakuten");
                if ((rtInfo.affiliateID != null) && (rtInfo.affiliateID != rakutenDefAffiliateID))
                {
                    XmlAttribute rid = doc.CreateAttribute("id");
                    rid.Value = rtInfo.affiliateID;
                    rakuten.Attributes.Append(rid);
                }
                elemlogin.AppendChild(rakuten);

                XmlNode kakakuCom = doc.CreateElement("kakakuCom");
                if ((kInfo.apiCode != null) && (kInfo.apiCode != kakakuComDefApiCode))
                {
                    XmlAttribute kau = doc.CreateAttribute("apiCode");
                    kau.Value = kInfo.apiCode;
                    kakakuCom.Attributes.Append(kau);
                }
                elemlogin.AppendChild(kakakuCom);
                #endregion
                root.AppendChild(elemlogin);

                //Window要素の作成
                XmlElement elemWin = doc.CreateElement("window");
                #region Location_Size
                XmlAttribute left = doc.CreateAttribute("left");
                XmlAttribute top = doc.CreateAttribute("top");
                XmlAttribute width = doc.CreateAttribute("width");
                XmlAttribute height = doc.CreateAttribute("height");
                XmlAttribute state = doc.CreateAttribute("state");
                // These are the current bounds; when the form is maximized or minimized they
                // describe that state, and ReadID does not apply them for those states.
                left.Value = this.Left.ToString();
                top.Value = this.Top.ToString();
                width.Value = this.Width.ToString();
                height.Value = this.Height.ToString();
                // FormWindowState.ToString gives Normal, Maximized or Minimized, the same strings
                // ReadID switches on.
                state.Value = this.WindowState.ToString();
                elemWin.Attributes.Append(left);
                elemWin.Attributes.Append(top);
                elemWin.Attributes.Append(width);
                elemWin.Attributes.Append(height);
                elemWin.Attributes.Append(state);
                #endregion

                //ToolBar要素の作成
                XmlNode toolBar = doc.CreateElement("toolBar");
                XmlAttribute x1 = doc.CreateAttribute("x1");
                XmlAttribute y1 = doc.CreateAttribute("y1");
                XmlAttribute x2 = doc.CreateAttribute("x2");
                XmlAttribute y2 = doc.CreateAttribute("y2");
                x1.Value = toolStrip1.Left.ToString();
                y1.Value = toolStrip1.Top.ToString();
                x2.Value = bindingNavigator1.Left.ToString();
                y2.Value = bindingNavigator1.Top.ToString();
                toolBar.Attributes.Append(x1);
                toolBar.Attributes.Append(y1);
                toolBar.Attributes.Append(x2);
                toolBar.Attributes.Append(y2);
                elemWin.AppendChild(toolBar);

                // The file is saved by relative path, the same settings.xml that ReadID loads from
                // the current directory.
                root.AppendChild(elemWin);

                //保存
                doc.Save("settings.xml");
            }
            catch (Exception er)
            {
                // Only the exception message is shown; the program carries on with its settings in
                // memory.
                MessageBox.Show("設定の保存処理で失敗しました。\n" + er.Message, "設定保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
