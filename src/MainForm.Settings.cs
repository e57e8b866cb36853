/*
 * Persists the form's display options in an XML settings file and handles most of the form's UI
 * events. ReadSettings reads the layout, table, image, infomation, details and directory elements
 * into combo boxes, check boxes, numeric spinners and three folder fields. WriteSettings writes
 * those same controls back under a settings root, and the close handler calls it on settings.xml
 * before deleting the temporary folder fPath. The product preview, selection-list open/save and
 * button enabling all work off XML files under fPath (fPath + outXml for search results, fPath +
 * listXml for the selection list), together with the selList array and its counter numOfSelLists.
 * The remaining handlers keep buttons, paging controls and control widths in step with the current
 * list, page and window size.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Drawing;

namespace AffiliSearch
{
    public partial class MainForm
    {
        /// <summary>
        /// Loads the settings file and applies each recognized attribute to its control. Unknown
        /// attribute names are ignored, and a missing attribute leaves its control as it was. If
        /// the file cannot be loaded at all, the method returns at once, so even the folder fields
        /// keep their current values.
        /// </summary>
        private void ReadSettings(string fileName)
        {
            XmlDocument xmlDoc = new XmlDocument();

            // XML ファイル読み込み
            try {
                xmlDoc.Load(fileName);
            } catch (Exception ex ) {
                // A missing or malformed file is not reported; the form simply keeps its current,
                // designer-set values.
                return ;
            }

            // ルート取得
            XmlElement root = xmlDoc.DocumentElement;

            XmlNode layout;

            // レイアウト ノード取得
            try
            {
                // Each section sits in its own try block. A missing element makes the indexer
                // return null, and the later .Attributes access throws; a bad value throws too.
                // Either way only the rest of that section is skipped, and later sections are
                // still read. Within a section, attributes after the failing one are not applied.
                layout = root.GetElementsByTagName("layout")[0];

                // 属性取得
                for (int i = 0; i < layout.Attributes.Count; i++)
                {
                    switch (layout.Attributes[i].Name)
                    {
                        // 商品毎の区切り線
                        case "type":
                            // Combo box choices are stored as list indexes. Non-numeric text
                            // throws FormatException, and an index past the item count throws too;
                            // both end this section.
                            comboBoxBunkatsu.SelectedIndex = Convert.ToInt32(layout.Attributes[i].Value);
                            break;
                        // 1行目
                        case "item1":
                            comboBoxItem1.SelectedIndex = Convert.ToInt32(layout.Attributes[i].Value);
                            break;
                        // 2行目
                        case "item2":
                            comboBoxItem2.SelectedIndex = Convert.ToInt32(layout.Attributes[i].Value);
                            break;
                        // 3行目
                        case "item3":
                            comboBoxItem3.SelectedIndex = Convert.ToInt32(layout.Attributes[i].Value);
                            break;
                    }
                }

            }
            catch (Exception ex)
            { }

            try
            {
                // テーブル ノード取得
                XmlNode table = root.GetElementsByTagName("table")[0];

                // 属性取得
                for (int i = 0; i < table.Attributes.Count; i++)
                {
                    switch (table.Attributes[i].Name)
                    {
                        // 商品を何列表示するか
                        case "rows":
                            // NumericUpDown.Value throws ArgumentOutOfRangeException for a number
                            // outside the control's Minimum to Maximum range, which ends the table
                            // section.
                            numericUpDownColums.Value = Convert.ToInt32(table.Attributes[i].Value);
                            break;
                        // 罫線の太さ
                        case "border":
                            numericUpDownBold.Value = Convert.ToInt32(table.Attributes[i].Value);
                            break;
                        // 罫線の種類
                        case "style":
                            comboBoxBorderStyle.SelectedIndex = Convert.ToInt32(table.Attributes[i].Value);
                            break;
                        // 罫線の色
                        case "color":
                            // The color is read by character position as #RRGGBB, the layout
                            // WriteSettings produces. For example, "#FF8000" gives r = 0xFF = 255,
                            // g = 0x80 = 128, b = 0x00 = 0. A shorter string makes Substring throw
                            // and skips the remaining table attributes.
                            string mojiretu = table.Attributes[i].Value;
                            int r = Convert.ToInt32(mojiretu.Substring(1, 2), 16);
                            int g = Convert.ToInt32(mojiretu.Substring(3, 2), 16);
                            int b = Convert.ToInt32(mojiretu.Substring(5, 2), 16);
                            buttonBorderColor.BackColor = System.Drawing.Color.FromArgb(r, g, b);
                            break;
                        // テーブル内枠線オプション
                        case "inside":
                            // Only the exact text "on" checks the box. Any other value, including
                            // "ON" or an empty string, clears it; the other on/off flags below
                            // follow the same rule.
                            if (table.Attributes[i].Value == "on")
                            {
                                checkBoxUchiwaku.Checked = true;
                            }
                            else
                            {
                                checkBoxUchiwaku.Checked = false;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            { }

            try
            {
                // 2011.12.27 画像表示のサイズ変更  --------------------------------
                XmlNode image = root.GetElementsByTagName("image")[0];

                // 属性取得
                for (int i = 0; i < image.Attributes.Count; i++)
                {
                    switch (image.Attributes[i].Name)
                    {
                        // 商品画像のサイズ
                        case "size":
                            // The image size is restored by item text rather than by index,
                            // matching the SelectedItem.ToString() text that WriteSettings stores.
                            comboBoxImageSize.SelectedItem = image.Attributes[i].Value;
                            break;
                        // 商品画像にリンクを貼るオプションのオン／オフ
                        case "thumbnail":
                            if (image.Attributes[i].Value == "on")
                            {
                                checkBoxThumbnail.Checked = true;
                            }
                            else
                            {
                                checkBoxThumbnail.Checked = false;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            // --------------------------------------------------------------------

            try {
                // 商品情報 ノード取得
                XmlNode information = root.GetElementsByTagName("infomation")[0];

                // 属性取得
                for (int i = 0; i < information.Attributes.Count; i++)
                {
                    // The element looked up above is named "infomation", the same spelling
                    // WriteSettings uses, so the two names must change together.
                    switch (information.Attributes[i].Name)
                    {
                        // サイズ
                        case "size":
                            numericUpDown1.Value = Convert.ToInt32(information.Attributes[i].Value);
                            break;
                        // メーカー表示のオン／オフ
                        case "maker":
                            if (information.Attributes[i].Value == "on")
                            {
                                checkBoxManufacturer.Checked = true;
                            }
                            else
                            {
                                checkBoxManufacturer.Checked = false;
                            }
                            break;
                        // 価格表示のオン／オフ
                        case "price":
                            if (information.Attributes[i].Value == "on")
                            {
                                checkBoxKakaku1.Checked = true;
                            }
                            else
                            {
                                checkBoxKakaku1.Checked = false;
                            }
                            break;
                        // newPrice and usedPrice restore the second and third price boxes, in the
                        // same way price restores the first.
                        case "newPrice":
                            if (information.Attributes[i].Value == "on")
                            {
                                checkBoxKakaku2.Checked = true;
                            }
                            else
                            {
                                checkBoxKakaku2.Checked = false;
                            }
                            break;
                        case "usedPrice":
                            if (information.Attributes[i].Value == "on")
                            {
                                checkBoxKakaku3.Checked = true;
                            }
                            else
                            {
                                checkBoxKakaku3.Checked = false;
                            }
                            break;
                        case "sendingOut":
                            if (information.Attributes[i].Value == "on")
                            {
                                checkBoxHasso.Checked = true;
                            }
                            else
                            {
                                checkBoxHasso.Checked = false;
                            }
                            break;
                    }
                    // The master price box is recomputed after every attribute as the OR of the
                    // three price boxes, so it ends checked if any of price, newPrice or usedPrice
                    // was on. WriteSettings writes each price as on only when the master box is
                    // also on. So a save with the master off reads back with all three boxes and
                    // the master off.
                    checkBoxKakaku.Checked = ((checkBoxKakaku1.Checked || checkBoxKakaku2.Checked) || checkBoxKakaku3.Checked);
                }
            } catch (Exception ex)
            {}

            try {
                // 詳細 ノード取得
                XmlNode details = root.GetElementsByTagName("details")[0];

                // 属性取得
                for (int i = 0; i < details.Attributes.Count; i++)
                {
                    switch (details.Attributes[i].Name)
                    {
                        // 詳細
                        case "size":
                            // The details size goes into numericUpDown2, under the same range rule
                            // as the other spinners.
                            numericUpDown2.Value = Convert.ToInt32(details.Attributes[i].Value);
                            break;
                    }
                }
            } catch (Exception ex)
            {}

            try
            {
                // ディレクトリ ノード取得
               XmlNode directory = root.GetElementsByTagName("directory")[0];

                // 属性取得
                for (int i = 0; i < directory.Attributes.Count; i++)
                {
                    switch (directory.Attributes[i].Name)
                    {
                        case "load_list":
                            // Directory attributes are plain paths copied into the fields that the
                            // open and save dialogs use as initial folders. An absent attribute
                            // leaves its field unchanged.
                            loadDirSelectList = directory.Attributes[i].Value;
                            break;
                        case "save_html":
                            saveDirHtmlSource = directory.Attributes[i].Value;
                            break;
                        case "save_list":
                            saveDirSelectList = directory.Attributes[i].Value;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only a failure of the whole section, such as a missing directory element, resets
                // all three folders to the desktop.
                loadDirSelectList = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                saveDirHtmlSource = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                saveDirSelectList = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            }
        }

        /// <summary>
        /// Rebuilds the settings document from the current control values and saves it to fileName.
        /// Each section is built in its own try block, so a failing control read only drops that
        /// one element. A failure outside the sections, such as in the final Save, reaches the
        /// outer catch and shows a warning.
        /// </summary>
        private void WriteSettings(string fileName)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();

                XmlElement root;

                try
                {
                    // XML ファイル読み込み
                    xmlDoc.Load(fileName);

                    // ルート取得
                    root = (XmlElement)xmlDoc.GetElementsByTagName("settings").Item(0);
                }
                catch (Exception ex)
                {
                    // When the file is missing or unreadable, a fresh document with a settings
                    // root is started. If the file loads, its existing settings element is kept,
                    // and the sections below are appended under it.
                    root = xmlDoc.CreateElement("settings");

                    xmlDoc.AppendChild(root);
                }

                // Sections are built from the controls each time rather than edited in place, so
                // each save adds all six elements unless one of them fails.
                try
                {
                    // レイアウト ノード振替え
                    XmlElement layout = xmlDoc.CreateElement("layout");

                    // 作成
                    XmlAttribute type = xmlDoc.CreateAttribute("type");
                    // Combo boxes are written as SelectedIndex, which is -1 when nothing is
                    // selected; ReadSettings feeds the number straight back into SelectedIndex.
                    XmlAttribute item1 = xmlDoc.CreateAttribute("item1");
                    XmlAttribute item2 = xmlDoc.CreateAttribute("item2");
                    XmlAttribute item3 = xmlDoc.CreateAttribute("item3");

                    // 値設定
                    type.Value = comboBoxBunkatsu.SelectedIndex.ToString();
                    item1.Value = comboBoxItem1.SelectedIndex.ToString();
                    item2.Value = comboBoxItem2.SelectedIndex.ToString();
                    item3.Value = comboBoxItem3.SelectedIndex.ToString();

                    // 追加
                    layout.Attributes.Append(type);
                    layout.Attributes.Append(item1);
                    layout.Attributes.Append(item2);
                    layout.Attributes.Append(item3);

                    // 追加
                    root.AppendChild(layout);
                }
                catch (Exception ex)
                { }

                try
                {
                    // テーブル ノード振替え
                    XmlElement table = xmlDoc.CreateElement("table");

                    // 作成
                    XmlAttribute column = xmlDoc.CreateAttribute("rows");
                    XmlAttribute border = xmlDoc.CreateAttribute("border");
                    XmlAttribute style = xmlDoc.CreateAttribute("style");
                    XmlAttribute color = xmlDoc.CreateAttribute("color");
                    XmlAttribute inside = xmlDoc.CreateAttribute("inside");
                    
                    // 値設定
                    column.Value = numericUpDownColums.Value.ToString();
                    border.Value = numericUpDownBold.Value.ToString();
                    style.Value = comboBoxBorderStyle.SelectedIndex.ToString();
                    // Each RGB byte becomes two uppercase hex digits after "#". For example,
                    // Color(255, 128, 0) is written as "#FF8000", the exact fixed-width layout
                    // ReadSettings parses.
                    color.Value = "#" + buttonBorderColor.BackColor.R.ToString("X2") + buttonBorderColor.BackColor.G.ToString("X2") + buttonBorderColor.BackColor.B.ToString("X2");
                    // Booleans are stored as the strings "on" and "off", which is what
                    // ReadSettings compares against.
                    if (checkBoxUchiwaku.Checked)
                    {
                        inside.Value = "on";
                    }
                    else
                    {
                        inside.Value = "off";
                    }

                    // 追加
                    table.Attributes.Append(column);
                    table.Attributes.Append(border);
                    table.Attributes.Append(style);
                    table.Attributes.Append(color);
                    table.Attributes.Append(inside);

                    // 追加
                    root.AppendChild(table);
                }
                catch (Exception ex)
                { }

                try
                {
                    // 画像 ノード振替え
                    XmlElement image = xmlDoc.CreateElement("image");

                    // 作成
                    XmlAttribute imageSize = xmlDoc.CreateAttribute("size");
                    // If no image size is selected, SelectedItem is null and ToString throws, so
                    // the whole image element is left out of this save.
                    XmlAttribute thumbnail = xmlDoc.CreateAttribute("thumbnail");

                   // 値設定
                    imageSize.Value = comboBoxImageSize.SelectedItem.ToString();
                    if (checkBoxThumbnail.Checked)
                    {
                        thumbnail.Value = "on";
                    }
                    else
                    {
                        thumbnail.Value = "off";
                    }

                    // 追加
                    image.Attributes.Append(imageSize);
                    image.Attributes.Append(thumbnail);
                    
                    // 追加
                    root.AppendChild(image);
                }
                catch (Exception ex)
                { }

                try {
                    // 商品情報 ノード振替え
                    XmlElement information = xmlDoc.CreateElement("infomation");

                    // 作成
                    XmlAttribute size = xmlDoc.CreateAttribute("size");
                    XmlAttribute maker = xmlDoc.CreateAttribute("maker");
                    XmlAttribute price = xmlDoc.CreateAttribute("price");
                    XmlAttribute newPrice = xmlDoc.CreateAttribute("newPrice");
                    XmlAttribute usedPrice = xmlDoc.CreateAttribute("usedPrice");
                    XmlAttribute sendingOut = xmlDoc.CreateAttribute("sendingOut");

                    // 値設定
                    size.Value = numericUpDown1.Value.ToString();
                    if (checkBoxManufacturer.Checked) {
                        maker.Value = "on";
                    } else {
                        maker.Value = "off";
                    }

                    // Each price flag is written as on only when both the master price box and its
                    // own box are checked. Clearing the master saves all three as off, even if the
                    // individual boxes stay checked.
                    if (checkBoxKakaku.Checked && checkBoxKakaku1.Checked) {
                        price.Value = "on";
                    } else {
                        price.Value = "off";
                    }
                    if (checkBoxKakaku.Checked && checkBoxKakaku2.Checked) {
                        newPrice.Value = "on";
                    } else {
                        newPrice.Value = "off";
                    }
                    if (checkBoxKakaku.Checked && checkBoxKakaku3.Checked) {
                        usedPrice.Value = "on";
                    } else {
                        usedPrice.Value = "off";
                    }
                    if (checkBoxHasso.Checked) {
                        sendingOut.Value = "on";
                    } else {
                        sendingOut.Value = "off";
                    }

                    // 追加
                    information.Attributes.Append(size);
                    information.Attributes.Append(maker);
                    information.Attributes.Append(price);
                    information.Attributes.Append(newPrice);
                    information.Attributes.Append(usedPrice);
                    information.Attributes.Append(sendingOut);

                    // 追加
                    root.AppendChild(information);
                } catch (Exception ex)
                { }

                try {
                    // 詳細 ノード振替え
                    XmlElement details = xmlDoc.CreateElement("details");

                    // 作成
                    XmlAttribute size = xmlDoc.CreateAttribute("size");

                    // 値設定
                    size.Value = numericUpDown2.Value.ToString();

                    // 追加
                    details.Attributes.Append(size);

                    // 追加
                    root.AppendChild(details);
                } catch (Exception ex)
                { }

                try
                {
                    // ディレクトリ ノード振替え
                    XmlElement directory = xmlDoc.CreateElement("directory");

                    // 作成
                    XmlAttribute loadList = xmlDoc.CreateAttribute("load_list");
                    // Folder paths are saved exactly as held in the fields; saveSelectLists and
                    // fileOpen update two of them after a successful dialog.
                    XmlAttribute saveHTML = xmlDoc.CreateAttribute("save_html");
                    XmlAttribute saveList = xmlDoc.CreateAttribute("save_list");

                    // 値設定
                    loadList.Value = loadDirSelectList;
                    saveHTML.Value = saveDirHtmlSource;
                    saveList.Value = saveDirSelectList;

                    // 追加
                    directory.Attributes.Append(loadList);
                    directory.Attributes.Append(saveHTML);
                    directory.Attributes.Append(saveList);

                    // 追加
                    root.AppendChild(directory);
                }
                catch (Exception ex)
                { }

                // XML ファイル保存
                xmlDoc.Save(fileName);
            } catch (Exception ex)
            {
                // Reached only by failures outside the per-section blocks, such as the document
                // not being writable to fileName. The message includes the exception text.
                MessageBox.Show("設定の保存処理で失敗しました。\n" + ex.Message, "設定保存",
								 MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Runs after the form has closed. WriteID runs first, then the settings are written, and
        /// only then is the temporary folder fPath deleted recursively, with any deletion error
        /// ignored. "settings.xml" is a relative path, so it resolves against the process's current
        /// directory.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Yahoo!ID 保存
			WriteID();

            // 設定保存
            WriteSettings("settings.xml");

            // テンポラリフォルダ削除
            try
            {
                System.IO.Directory.Delete(fPath, true);
            }
            catch { }
        }

        // 2011.12.27 文字種誤り対策
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Attaching a DataError handler stops DataGridView from showing its default error
            // dialog. Returning without setting e.ThrowException means no exception is raised
            // either.
            return ;
        }

        /*
         * 検索結果を表示して、商品を選択する
         * 
         */
        // 商品をクリックしたら、それをWebBrowser1に表示
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // データソースを表示。
            string targetString = "<html><body>";
            // Any failure is swallowed and the browser shows an empty page. Examples include no
            // selected row, a missing results file, or a product lacking one of the elements
            // looked up below.
            try
            {
                targetItems tg = new targetItems();
                XmlDocument xmlDoc = new XmlDocument();

                // XML ファイル読み込み
                xmlDoc.Load(fPath + outXml);

                // ルート取得
                XmlElement root = xmlDoc.DocumentElement;

                // 初期化
                tg.Initialize();

                // すべてのアイテムを取得
                XmlNodeList nodeList = root.GetElementsByTagName("id");

                for (int i = 0; i < nodeList.Count; i++)
                {
                    // Column 3 of the first selected row holds the product id. The results file is
                    // scanned for the first id element with the same text, and the loop breaks
                    // once that product's page is built.
                    if (nodeList[i].FirstChild.Value == dataGridView1[3, dataGridView1.SelectedRows[0].Index].Value.ToString())
                    {
                        // 該当商品の親ノードを指す
                        XmlNode idParent = nodeList[i].ParentNode;
                        // Link, name, image URL, prices, availability and maker are passed through
                        // WebUtility.HtmlEncode, so characters such as & and < in product data are
                        // written as entities.
                        targetString += "<a href=\"" + WebUtility.HtmlEncode(idParent["link"].FirstChild.Value) + "\" target=\"_blank\">";
                        targetString += WebUtility.HtmlEncode(idParent["productName"].FirstChild.Value) + "</a><br>";

                        targetString += "<table><tr><td valign=\"top\">";

                        // 画像リンクを載せる
                        if (idParent["imageMedium"].ChildNodes.Count != 0)
                        {
                            // The image cell is filled only when imageMedium has text; otherwise
                            // the left cell stays empty.
                            targetString += "<a href=\"" + WebUtility.HtmlEncode(idParent["link"].FirstChild.Value) + "\" target=\"_blank\">";
                            targetString += "<img src=\""+ WebUtility.HtmlEncode(idParent["imageMedium"].FirstChild.Value) + "\" border=\"0\"></a>";
                        }
                        targetString += "</td><td valign=\"top\">";

                        targetString += "<table>";

                        // 価格情報を書く
                        if (radioButtonAmazon.Checked)
                        {
                            // 新品	(amazon) 新品の価格
                            if (idParent["price"].ChildNodes.Count > 0)
                            {
                                // In Amazon mode, up to three price rows appear: Amazon's own
                                // price, the lowest new price and the used price. Each appears
                                // only when its element has content.
                                targetString += "<tr><td>Amazon新品価格</td><td>" + WebUtility.HtmlEncode(idParent["price"].FirstChild.Value) + "</td></tr>";
                            }
                            // 新品 (Amazon以外も) 新品の最安値
                            if (idParent["newPrice"].ChildNodes.Count > 0 && idParent["newPrice"].FirstChild.Value != null)
                            {
                                targetString += "<tr><td>新品低価格</td><td>" + WebUtility.HtmlEncode(idParent["newPrice"].FirstChild.Value) + "</td></tr>";
                            }
                            // 中古価格
                            if (idParent["usedPrice"].ChildNodes.Count > 0 && idParent["usedPrice"].FirstChild.Value != null)
                            {
                                targetString += "<tr><td>ユーズド価格</td><td>" + WebUtility.HtmlEncode(idParent["usedPrice"].FirstChild.Value) + "</td></tr>";
                            }
                        }
                        else
                        {
                             // 楽天 アフィリエイト商品が出させなかったところまでコメントアウトして「価格情報」を出力しないようにし
                            //　ていたが、出すことに変更しました。(楽天)
                              if (idParent["price"].ChildNodes.Count > 0)
                                {
                                  // For any source other than Amazon, only the single price
                                  // element is shown.
                                  targetString += "<tr><td>価格</td><td>" + WebUtility.HtmlEncode(idParent["price"].FirstChild.Value) + "</td></tr>";
                                }
                        }

                        // 発送情報を書く
                        if (radioButtonAmazon.Checked || radioButtonDennou.Checked)
                        {
                            // The shipping time row is added only for the Amazon and Dennou
                            // sources.
                            if (idParent["availability"].ChildNodes.Count > 0 && idParent["availability"].FirstChild.Value != null)
                            {
                                targetString += "<tr><td>発送時期</td><td>" + WebUtility.HtmlEncode(idParent["availability"].FirstChild.Value) + "</td></tr>";
                            }
                        }

                        // メーカー情報を書く
                        if (idParent["manufacturer"].ChildNodes.Count > 0 && idParent["manufacturer"].FirstChild.Value != null)
                        {
                            targetString += "<tr><td>メーカー・販売店</td><td>" + WebUtility.HtmlEncode(idParent["manufacturer"].FirstChild.Value) + "</td></tr>";
                        }
                        targetString += "</table></td></tr></table>";
                        // 商品メモを書く (商品説明)
                        if (idParent["detail"].ChildNodes.Count > 0 && idParent["detail"].ChildNodes.Count > 0)
                        {
                            // The description text follows the closing table, in a smaller font.
                            targetString += "<font size=-1>" + idParent["detail"].FirstChild.Value + "</font>";
                        }
                        break;
                    }
                }
            }
            catch
            { }
            // The page is closed here, outside the try, so a failed lookup still gives a complete
            // empty document.
            targetString += "</body></html>";

            //ブラウザを更新。
            webBrowserDetail.DocumentText = targetString;
        }

        // 2011-11-17 ラジオボタンのクリックイベントを拾うようにする
        // 楽天ならジャンルが取れないという表示
        // 制限解除
        // Amazon  ： amazon
        // 電脳購入： 電脳購入
        // 楽天商品検索： 楽天
        // 楽天市場ウォッチャー： 価格.COM
        //
        private void radioButtonAmazon_Click(object sender, EventArgs e)
        {
            // Each source radio button hands its setup to a SelectAsp method, except Dennou, which
            // is handled inline below.
            SelectAspAmazon();
        }

        /*
         * 2011-11-17 ラジオボタン切り替え時に、エラーとなる問題解決
         * 電脳の場合は絞り込みしないから！
         */
        private void radioButtonDennou_Click(object sender, EventArgs e)
        {
            // For this source, the category and sort lists are emptied and disabled together with
            // their labels.
            comboBoxCategory.Items.Clear();
            comboBoxCategory.Enabled = false;
            labelCategory.Enabled = false;
            comboBoxSort.Items.Clear();
            comboBoxSort.Enabled = false;
            labelSort.Enabled = false;
        }

        private void radioButtonRakuten_Click(object sender, EventArgs e)
        {
            SelectAspRakuten();
        }

        private void radioButtonRakuapi_Click(object sender, EventArgs e)
        {
            SelectAspRakuAPI();
        }

        private void radioButtonKakaku_Click(object sender, EventArgs e)
        {
            SelectAspKakaku();
        }

        // カテゴリが選択されているならソートする。
        private void comboBoxCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioButtonAmazon.Checked)
            {
                // This applies only in Amazon mode: category index 0 disables sorting and any
                // other category enables it. For other sources, this handler changes nothing.
                if (comboBoxCategory.SelectedIndex == 0)
                {
                    comboBoxSort.Enabled = false;
                    labelSort.Enabled = false;
                }
                else
                {
                    comboBoxSort.Enabled = true;
                    labelSort.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Sets the enabled state of the list buttons and their menu items from the selection list.
        /// An empty list disables everything, and one selected item enables Up/Down by its
        /// position. Several selected items disable only Up/Down. Items with no selection allow
        /// clear and select-all but not delete.
        /// </summary>
        private void btnMask()
        {
            if (listViewSelect.Items.Count == 0)
            {
                buttonUp.Enabled = false;
                buttonDown.Enabled = false;
                buttonDelete.Enabled = false;
                buttonClear.Enabled = false;
                選択項目を削除DToolStripMenuItem.Enabled = false;
                一覧をクリアDToolStripMenuItem.Enabled = false;
                全て選択AToolStripMenuItem.Enabled = false;
                全て選択解除ToolStripMenuItem.Enabled = false;
            }
            else if (listViewSelect.SelectedItems.Count == 1)
            {
                if (listViewSelect.Items.Count > 1)
                {
                    // For a list of three items, selecting index 0 disables only Up, index 2
                    // disables only Down, and index 1 enables both.
                    if (listViewSelect.SelectedItems[0].Index == 0)
                    {
                        buttonUp.Enabled = false;
                    }
                    else
                    {
                        buttonUp.Enabled = true;
                    }
                    if (listViewSelect.SelectedItems[0].Index == listViewSelect.Items.Count - 1)
                    {
                        buttonDown.Enabled = false;
                    }
                    else
                    {
                        buttonDown.Enabled = true;
                    }
                }
                else
                {
                    buttonUp.Enabled = false;
                    buttonDown.Enabled = false;
                }
                buttonDelete.Enabled = true;
                buttonClear.Enabled = true;
                選択項目を削除DToolStripMenuItem.Enabled = true;
                一覧をクリアDToolStripMenuItem.Enabled = true;
                全て選択AToolStripMenuItem.Enabled = true;
                全て選択解除ToolStripMenuItem.Enabled = true;
            }
            else if (listViewSelect.SelectedItems.Count > 1)
            {
                // With several items selected, only Up/Down are touched. Delete, clear and the
                // menu items keep whatever state the previous call left.
                buttonUp.Enabled = false;
                buttonDown.Enabled = false;
                
            }
            else
            {
                buttonUp.Enabled = false;
                buttonDown.Enabled = false;
                buttonDelete.Enabled = false;
                buttonClear.Enabled = true;
                選択項目を削除DToolStripMenuItem.Enabled = false;
                一覧をクリアDToolStripMenuItem.Enabled = true;
                全て選択AToolStripMenuItem.Enabled = true;
                全て選択解除ToolStripMenuItem.Enabled = true;
            }
            // Saving is offered whenever the list has items, regardless of the selection.
            if (listViewSelect.Items.Count > 0)
            {
                ファイルの保存SToolStripButton.Enabled = true;
                上書き保存SToolStripMenuItem.Enabled = true;
            }
            else
            {
                ファイルの保存SToolStripButton.Enabled = false;
                上書き保存SToolStripMenuItem.Enabled = false;
            }
        }

        private void toolbarBtnMask()
        {
            // pageIndex counts from 1. With a single page, pageIndex 1 equals numOfPages, so all
            // four navigation buttons end disabled.
            if (pageIndex == 1)
            {
                bindingNavigatorMoveFirstItem.Enabled = false;
                bindingNavigatorMovePreviousItem.Enabled = false;
            }
            else
            {
                bindingNavigatorMoveFirstItem.Enabled = true;
                bindingNavigatorMovePreviousItem.Enabled = true;
            }
            if (pageIndex == numOfPages)
            {
                bindingNavigatorMoveLastItem.Enabled = false;
                bindingNavigatorMoveNextItem.Enabled = false;
            }
            else
            {
                bindingNavigatorMoveLastItem.Enabled = true;
                bindingNavigatorMoveNextItem.Enabled = true;
            }
        }

        // 2011-11-19 プレビュー画面をはみ出ないようにしたかった
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Column 1 takes the grid width minus 300 pixels; for example, a 900-pixel grid gives
            // it 600 pixels.
            dataGridView1.Columns[1].Width = dataGridView1.Width-300;
        }

        // Mono の Form はコードからのサイズ変更 (設定の復元など) に MinimumSize を適用しないため、.NET と同じく最小サイズに揃える
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Width and height are raised to MinimumSize independently. With a MinimumSize of
            // 800x600, a request for 640x700 becomes 800x700; the location and the specified flags
            // pass through unchanged.
            base.SetBoundsCore(x, y, Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height), specified);
        }

        // ソースのみ保存
        private void ファイルの保存SToolStripButton_ButtonClick(object sender, EventArgs e)
        {
            // The toolbar button saves the HTML as it currently is, whereas the menu items below
            // call makeSource first to rebuild it.
            saveHtmlSource();
        }

        private void hTMLソースを保存HToolStripMenuItem_Click(object sender, EventArgs e)
        {
            makeSource();
            saveHtmlSource();
        }

        private void 選択一覧を保存SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveSelectLists();
        }

        private void hTMLソースの保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            makeSource();
            saveHtmlSource();
        }

        private void 選択一覧の保存SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveSelectLists();
        }

        private void saveSelectLists()
        {
            // The dialog opens in the last-used list folder and suggests a name built from the
            // first list item's text via fileNameCheck. With an empty list, the name stays blank.
            saveFileDialog1.Title = "選択一覧の保存";
            saveFileDialog1.InitialDirectory = saveDirSelectList;
            saveFileDialog1.FileName = "";
            if (listViewSelect.Items.Count > 0)
            {
                saveFileDialog1.FileName = fileNameCheck(listViewSelect.Items[0].Text);
            }
            saveFileDialog1.Filter = "選択一覧ファイル(*.xml)|*.xml|すべてのファイル|*.*";
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The selection list is saved by copying the working file fPath + listXml as
                    // is, overwriting the target. Only after a successful copy is the chosen
                    // folder remembered.
                    File.Copy(fPath + listXml, saveFileDialog1.FileName, true);
                    saveDirSelectList = Path.GetDirectoryName(saveFileDialog1.FileName);
                }
                catch (IOException ex)
                {
                    MessageBox.Show("選択一覧の保存に失敗しました。\n\n" + ex, "ファイル保存",
								 MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            saveFileDialog1.Dispose();
        }

        private void 開くOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileOpen();
        }

        private void 開くOToolStripButton_Click(object sender, EventArgs e)
        {
            fileOpen();
        }

        /// <summary>
        /// Loads a saved selection list: the chosen file is copied over the working list file, then
        /// parsed to refill selList and the list view.
        /// </summary>
        private void fileOpen()
        {
            openFileDialog1.Title = "選択一覧ファイルを開く";
            openFileDialog1.InitialDirectory = loadDirSelectList;
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "選択一覧ファイル(*.xml)|*.xml|すべてのファイル|*.*";
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The list is cleared only after the dialog returns OK, so cancelling leaves
                    // it intact, while a failed load leaves it empty.
                    listClear();
                    File.Copy(openFileDialog1.FileName, fPath + listXml, true);

                    // XmlDocNodeをさらに絞り込む
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(fPath + listXml);
                    XmlNodeList nodelist = xmlDoc.DocumentElement.GetElementsByTagName("items");
                    XmlNode node;
                    for (int i = 0; i < nodelist.Count; i++)
                    {
                        for (int j = 0; j < nodelist.Item(i).ChildNodes.Count; j++)
                        {
                            // Within each items element, the first child named id produces one
                            // entry. Its productName comes from the first productName child, and
                            // the break below ends the scan of that element.
                            node = nodelist.Item(i).ChildNodes.Item(j);

                            if (node.Name == "id")
                            {
                                // Each entry is written at selList[numOfSelLists] and the counter
                                // is advanced afterwards. For example, a file with five items
                                // elements that each have an id adds five consecutive entries.
                                selList[numOfSelLists].id = node.FirstChild.Value;
                                // nameを入れる
                                for (int cnt = 0; cnt < nodelist.Item(i).ChildNodes.Count; cnt++)
                                {
                                    if (nodelist.Item(i).ChildNodes.Item(cnt).Name == "productName")
                                    {
                                        selList[numOfSelLists].productName = nodelist.Item(i).ChildNodes.Item(cnt).FirstChild.Value;
                                        break;
                                    }
                                }
                                numOfSelLists++;
                                // The list view is rebuilt from selList after every added entry,
                                // so its item order always matches the selList indices, which
                                // AfterLabelEdit relies on.
                                listViewSelect.Items.Clear();
                                for (int k = 0; k < numOfSelLists; k++)
                                {
                                    listViewSelect.Items.Add(selList[k].productName);
                                }
                                // 読み込み後on表示
                                for (int n = 0; n < dataGridView1.RowCount; n++)
                                {
                                    // If the loaded id is among the current search results in
                                    // column 3, refreshDataGridViewCheckBox is called, once per
                                    // matching row.
                                    if (node.FirstChild.Value == dataGridView1[3, n].Value.ToString())
                                    {
                                        refreshDataGridViewCheckBox();
                                    }
                                }
                                break;
                            }
                        }
                    }
                    // The folder is remembered only when the whole load succeeded.
                    loadDirSelectList = Path.GetDirectoryName(openFileDialog1.FileName);
                }
                catch (Exception ex)
                {
                    // 読めなかったファイルを一覧に残さない
                    File.Delete(fPath + listXml);
                    listClear();
                    MessageBox.Show("選択一覧ファイルの読み込みに失敗しました。\n\n" + ex, "ファイルを開く",
								 MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            openFileDialog1.Dispose();
            // Button states are refreshed after every attempt, whether the load succeeded, failed
            // or was cancelled.
            btnMask();
        }

        // 2011-11-23 ヘルプの表示
        private void インデックスIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help file is named relative to the current directory and opens at its table of
            // contents.
            System.Windows.Forms.Help.ShowHelp(this, "AffiliSearch.chm", HelpNavigator.TableOfContents);
        }

        private void ヘルプLToolStripButton_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Help.ShowHelp(this, "AffiliSearch.chm", HelpNavigator.TableOfContents);
        }

        private void すべてチェックCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int CurrentRow = 0; CurrentRow < dataGridView1.RowCount; CurrentRow++)
            {
                // Column 0 is the check column. It is given the string "true", and elsewhere its
                // value is compared as text such as "False".
                dataGridView1[0, CurrentRow].Value = "true";
            }
        }

        //ツールバー画像警告消去
        private void webBrowserSagasu_StatusTextChanged(object sender, EventArgs e)
        {
            // Tabs are identified by caption text, so these status handlers depend on those exact
            // captions.
            if (tabControl1.SelectedTab.Text == "探す")
            {
                toolStripStatusLabelWarningImage.Visible = false;
            }
        }

        //ブラウザステータスバー反映
        private void webBrowserDetail_StatusTextChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab.Text == "検索結果")
            {
                toolStripStatusLabelBrowser.Text = webBrowserDetail.StatusText;
            }
        }

        //ブラウザステータスバー反映
        private void webBrowserPreview_StatusTextChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab.Text == "広告作成")
            {
                toolStripStatusLabelWarningImage.Visible = false;
                toolStripStatusLabelBrowser.Text = webBrowserPreview.StatusText;
            }
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Blocks only turning a row on. When numOfSelLists has reached maxSelLists and the
            // row's column 0 cell reads "False", the edit is cancelled; unchecking an already
            // selected row is still allowed.
            if (numOfSelLists >= maxSelLists && dataGridView1[0, e.RowIndex].Value.ToString() == "False")
            {
                MessageBox.Show("これ以上選択できません", "商品選択",
							 MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        private void listViewSelect_Click(object sender, EventArgs e)
        {
            btnMask();
        }

        private void listViewSelect_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.F2)
            {
                // F2 starts renaming the focused item; nothing happens if no item has focus.
                if (listViewSelect.FocusedItem != null)
                {
                    listViewSelect.FocusedItem.BeginEdit();
                }
            }
        }

        private void listViewSelect_DoubleClick(object sender, EventArgs e)
        {
            // Double-click also starts renaming the focused item.
            listViewSelect.FocusedItem.BeginEdit();
        }

        private void listViewSelect_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // 編集が取り消された場合は名前を変えない
            if (e.Label != null)
            {
                // e.Item is the list view index, used directly as the selList index because the
                // view is filled in selList order.
                selList[e.Item].productName = e.Label;
            }
        }

        private void listViewSelect_SizeChanged(object sender, EventArgs e)
        {
            // Leaves 25 pixels beside the single column; for example, a 300-pixel list gives a
            // 275-pixel column.
            columnHeaderSyohin.Width = listViewSelect.Width - 25;
        }

        // 2011-12-12 選択エリアからのマウスによるデータの流し込み
        private void listViewSelect_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Fires for each item whose selection changes, whether it is selected or deselected,
            // and regenerates the HTML each time.
            makeSource();
        }

        private void 選択項目を削除DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the delete button's handler, passing null for both sender and event
            // arguments.
            buttonDelete_Click(null, null);
        }

        private void 一覧をクリアCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listClear();
        }

        private void 全て選択AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selListItemAllSelect();
        }

        private void 全て選択解除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selListItemAllClear();
        }

        // 2011-11-19 プレビュー画面をはみ出ないようにしたかった
        // 2011-11-19 設定タブの成形(アフィリエイトタグ)
        private void splitContainer1_Panel1_Resize(object sender, EventArgs e)
        {
           // Each control's Left is used as its margin on both sides. With a 400-pixel panel and a
           // groupBoxASP.Left of 8, the box becomes 400 - 16 = 384 pixels wide.
           groupBoxASP.Width = splitContainer1.Panel1.Width - groupBoxASP.Left * 2;
           groupBoxShohin.Width = splitContainer1.Panel1.Width - groupBoxShohin.Left * 2;
           textBoxSearch.Width = groupBoxShohin.Width - textBoxSearch.Left * 2;
           // The search button is right-aligned inside its group box, with the same margin the
           // text box has on the left.
           buttonSearch.Left = groupBoxShohin.Width - textBoxSearch.Left - buttonSearch.Width;
           comboBoxCategory.Width = textBoxSearch.Width;
           comboBoxSort.Width = textBoxSearch.Width;
           listViewSelect.Width = splitContainer1.Panel1.Width - listViewSelect.Left * 2;
           // The list's bottom margin equals its left margin.
           listViewSelect.Height = splitContainer1.Panel1.Height - listViewSelect.Top - listViewSelect.Left;

           // 2011-11-19 HTMLソース表示欄を修正
           groupBoxHtmlSource.Width = tabControl1.Width - groupBoxHtmlSource.Left - 15;
           // The HTML source text box uses its X offset as both its left and right margin inside
           // its group box.
           textBoxHtmlSource.Width = groupBoxHtmlSource.Width - textBoxHtmlSource.Location.X *2;
        }

        // 2011-11-20 設定欄のサイズは広告作成と非同期でよいというご指摘
        private void groupBoxHtmlSource_Resize(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Standard Dispose pattern: the designer's components container is disposed only when
            // disposing is true, then base cleanup runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
