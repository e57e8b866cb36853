/*
 * Runs a product search against one of three web services (Amazon Product Advertising API, a
 * service called DWS, and Rakuten Web Service) and shows the results in dataGridView1. Each search
 * method follows the same path: it sets searchingFlg, shows the wait cursor and disables the
 * search button, then builds a query from textBoxSearch, comboBoxCategory and comboBoxSort and
 * downloads the XML response. It then writes the response to fPath + resXml and turns it into
 * fPath + outXml with an XSLT stylesheet embedded in the assembly. Finally it downloads each
 * item's image, embeds it as base64 in the output XML, and loads that file into dataSet1. All
 * three methods share pageIndex, numOfPages, the two temporary files, dataSet1 and chboxThread,
 * and every path ends at the exit label, which restores the UI and clears searchingFlg.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using AmazonProductAdvtApi;

namespace AffiliSearch
{
    /// <summary>
    /// アフィリエイトリンクツール
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Amazon 商品検索
        /// </summary>
        /// <param name="pageIdx">表示するページ</param>
        private void searchAmazon(int pageIdx)
        {
            // Marks a search as running; it is cleared only at the exit label, which every early
            // exit below jumps to.
            searchingFlg = true;

            // 砂時計挿入
            Cursor = Cursors.WaitCursor;
            // Stays disabled until the exit label or the success path re-enables it, so a second
            // search cannot start from the button meanwhile.
            buttonSearch.Enabled = false;

            // 開かれたページ
            pageIndex = pageIdx;

            // 情報のセットし署名作成
            SignedRequestHelper helper = new SignedRequestHelper(aInfo.accessKeyId, aInfo.SecretAccessKey, amazonEndpoint);
            // UTF-8 is used to percent-encode the keywords, so Japanese input is sent as UTF-8
            // bytes.
            System.Text.Encoding enc = System.Text.Encoding.UTF8;

            // Builds the unsigned parameter string; column 0 of categoryAmazon holds the
            // SearchIndex value. For example, with pageIndex 3, a row "Books" and keywords "a b",
            // this gives "...ItemPage=3&...&SearchIndex=Books&AssociateTag=...&Keywords=a+b",
            // because HttpUtility.UrlEncode turns a space into "+".
            string request = @"Service=AWSECommerceService&Version=2009-03-31&Operation=ItemSearch&ItemPage=" +
                pageIndex +
                "&ResponseGroup=Small,ItemAttributes,OfferFull,Images,EditorialReview" +
                "&SearchIndex=" + categoryAmazon[comboBoxCategory.SelectedIndex, 0] +
                "&AssociateTag=" + aInfo.id + "&Keywords=" + HttpUtility.UrlEncode(textBoxSearch.Text, enc);

            // salesrank : 売上げ順
            // titlerank : 名前順
            // pricerank : 価格の安い順
            // price : 価格の安い順
            // inverse-pricerank : 価格の高い順
            // -pricerank : 価格の高い順
            // -price : 価格の高い順
            // daterank : 新着順
            // -orig-rel-date : 新着順
            // -release-date : 新着順
            if (comboBoxCategory.SelectedIndex != 0)
            {
                // A Sort parameter is added only when a category other than the first entry is
                // selected. A sort label not matched below adds nothing, so the service then uses
                // its own default order.
                switch (comboBoxSort.SelectedItem.ToString())
                {
                    case "売上げ順":
                        request = request + @"&Sort=salesrank";
                        break;

                    case "名前順":
                        request = request + @"&Sort=titlerank";
                        break;

                    case "価格の安い順":
                        // Low-to-high price uses "pricerank" for Books, ForeignBooks, Music and
                        // DVD and "price" for every other SearchIndex. For example, "Electronics"
                        // gives "&Sort=price".
                        switch (categoryAmazon[comboBoxCategory.SelectedIndex, 0])
                        {
                            case "Books":
                            case "ForeignBooks":
                            case "Music":
                            case "DVD":
                                request = request + @"&Sort=pricerank";
                                break;

                            default:
                                request = request + @"&Sort=price";
                                break;
                        }
                        break;

                    case "価格の高い順":
                        // High-to-low price needs three spellings: Books and ForeignBooks take
                        // "inverse-pricerank", Music and DVD take "-pricerank", and the rest take
                        // "-price".
                        switch (categoryAmazon[comboBoxCategory.SelectedIndex, 0])
                        {
                            case "Books":
                            case "ForeignBooks":
                                request = request + @"&Sort=inverse-pricerank";
                                break;

                            case "Music":
                            case "DVD":
                                request = request + @"&Sort=-pricerank";
                                break;

                            default:
                                request = request + @"&Sort=-price";
                                break;
                        }
                        break;

                    case "新着順":
                        // Newest-first likewise depends on the index: "daterank" for books,
                        // "-orig-rel-date" for Music and DVD, and "-release-date" otherwise.
                        switch (categoryAmazon[comboBoxCategory.SelectedIndex, 0])
                        {
                            case "Books":
                            case "ForeignBooks":
                                request = request + @"&Sort=daterank";
                                break;

                            case "Music":
                            case "DVD":
                                request = request + @"&Sort=-orig-rel-date";
                                break;

                            default:
                                request = request + @"&Sort=-release-date";
                                break;
                        }
                        break;
                }
            }

            // 署名URL作成
            string requestUrl = null;
            try
            {
                // Sign turns the parameter string into the full signed request URL using the
                // access key, secret key and endpoint given to the helper. If signing fails there
                // is nothing to send, so the method skips straight to exit.
                requestUrl = helper.Sign(request);
            }
            catch (Exception e)
            {
                MessageBox.Show("Amazon Product Advertising API の署名認証作成に失敗しました。" + "\n\n" + "<エラー情報>" + "\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto exit;
            }

            // 要求
            // 商品検索XMLファイルのXmlDoc
            WebResponse response = null;
            XmlDocument xDoc = null;
            try
            {
                // The request runs synchronously on the calling thread, and the whole response
                // body is parsed before the response is closed.
                response = WebRequest.Create(requestUrl).GetResponse();
                xDoc = new XmlDocument();
                // With no resolver, loading does not fetch any external DTD or entity that the
                // response might reference.
                xDoc.XmlResolver = null;
                xDoc.Load(response.GetResponseStream());
                response.Close();

                // Errorが存在する場合はエラー情報取得
                XmlElement root = xDoc.DocumentElement;
                string errorMessage = null;
                bool noExact = false;
                // Collects text from every Error child of every Errors element into one message,
                // so several errors are shown in a single dialog.
                XmlNodeList errors_group = root.GetElementsByTagName("Errors");
                for (int i = 0, l1 = errors_group.Count; i < l1; i++)
                {
                    for (int j = 0, l2 = errors_group[i].ChildNodes.Count; j < l2; j++)
                    {
                        if (errors_group[i].ChildNodes[j].Name == "Error")
                        {
                            // The number in the label is the child's position inside Errors plus
                            // one, not a count of Error elements. For example, the second child
                            // node gets "エラー情報2".
                            errorMessage = errorMessage + "\n" + "エラー情報" + (j + 1) + "\n";
                            for (int k = 0, l3 = errors_group[i].ChildNodes[j].ChildNodes.Count; k < l3; k++)
                            {
                                switch (errors_group[i].ChildNodes[j].ChildNodes[k].Name)
                                {
                                    case "Code":
                                        // A NoExactMatches code only sets noExact and is not added
                                        // to the text. The continue statements move on to the next
                                        // child of the Error element (the k loop).
                                        if (errors_group[i].ChildNodes[j].ChildNodes[k].FirstChild.Value == "AWS.ECommerceService.NoExactMatches")
                                        {
                                            noExact = true;
                                            continue;
                                        }
                                        errorMessage = errorMessage + "Code : " + errors_group[i].ChildNodes[j].ChildNodes[k].FirstChild.Value + "\n";
                                        continue;

                                    case "Message":
                                        errorMessage = errorMessage + "Message : " + errors_group[i].ChildNodes[j].ChildNodes[k].FirstChild.Value + "\n";
                                        continue;
                                }
                            }
                        }
                    }
                }

                // A no-match result is reported instead of any other collected errors. In both
                // cases the method then goes on to write and transform the response rather than
                // exiting.
                if (noExact)
                {
                    // 該当なし
                    MessageBox.Show("「" + textBoxSearch.Text + "」に該当する商品が見つかりませんでした。", "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (errorMessage != null)
                {
                    // エラー情報を返す
                    MessageBox.Show("AWS接続でエラーが発生しました。" + "\n" + @"オプション設定に誤りがある可能性があります。" + "\n\n" +
                                    "------エラー情報詳細------" + errorMessage, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (WebException e)
            {
                // A network or HTTP failure leaves no document to work with, so processing stops.
                MessageBox.Show("Amazonの接続に失敗しました。" + "\n\n" + "<エラー情報>" + "\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto exit;
            }
            catch (XmlException e)
            {
                // On a parse failure xDoc holds no usable result, so the method exits after the
                // dialog.
                MessageBox.Show("XMLの読み込みに失敗しました。" + "\n\n" + e.Message, "商品検索", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                goto exit;
            }
            catch (Exception e)
            {
                // Any other exception, such as a Code or Message element with no text, is only
                // reported; the search continues with the loaded document.
                MessageBox.Show("エラーメッセージの獲得に失敗しましたが処理を続行します。" + "\n\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // 検索結果をファイルに出力
            try
            {
                // Overwrites the previous temporary result with FileMode.Create. The XSLT step
                // below reads this file by path, so this write must finish first.
                StreamWriter sw = new StreamWriter(new FileStream(fPath + resXml, FileMode.Create), Encoding.UTF8);
                sw.Write(xDoc.InnerXml);
                sw.Flush();
                sw.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("一時ファイルの出力に失敗しました。" + "\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto exit;
            }

            // 変換
            try
            {
                XslCompiledTransform xslt = new XslCompiledTransform();
                // The stylesheet is read from the manifest resource named by amazonXsl, and its
                // output replaces fPath + outXml, which every later step reads.
                XmlTextReader reader = new XmlTextReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(amazonXsl));
                xslt.Load(reader);
                xslt.Transform(fPath + resXml, fPath + outXml);
            }
            catch (Exception e)
            {
                MessageBox.Show("XSLT変換に失敗しました。" + "\n" + fPath + resXml + "\n\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto exit;
            }

            // ページ数
            // 商品情報
            XmlDocument XMLDoc = new XmlDocument();
            // The transformed file is expected to contain totalPages and items elements; this load
            // is not inside a try block.
            XMLDoc.Load(fPath + outXml);

            XmlElement root2 = XMLDoc.DocumentElement;
            XmlNodeList pages = root2.GetElementsByTagName("totalPages");
            XmlNodeList items = root2.GetElementsByTagName("items");

            // numOfPages is updated only when totalPages has content.
            if (pages[0].ChildNodes.Count > 0)
            {
                numOfPages = Convert.ToInt32(pages.Item(0).FirstChild.Value);
                // For the first category entry the total is shown as "/ ?" instead of the page
                // count.
                if (comboBoxCategory.SelectedIndex == 0)
                {
                    bindingNavigatorCountItem.Text = "/ ?";
                }
                else
                {
                    bindingNavigatorCountItem.Text = "/" + numOfPages.ToString();
                }
                bindingNavigatorPositionItem.Text = pageIndex.ToString();
            }

            // 画像ファイル名で保存
            try
            {
                // Once one image download fails, flag stays true, and every later item uses
                // noImage.jpg without trying to download.
                bool flag = false;
                for (int i = 0, l = items.Count; i < l; i++)
                {
                    string imgUrl = "";
                    string imgPath = "";

                    // 商品ごとに要素情報を取得
                    for (int j = 0, l2 = items.Item(i).ChildNodes.Count; j < l2; j++)
                    {
                        XmlNode it = items.Item(i).ChildNodes.Item(j);

                        switch (it.Name)
                        {
                            case "id":
                                // Names the local image after the item id. Path.GetFileName keeps
                                // only the part after the last path separator, so an id "x/ABC"
                                // gives fPath + "ABC.jpg".
                                imgPath = fPath + Path.GetFileName(it.FirstChild.Value) + ".jpg";
                                break;

                            case "image":
                                if (it.ChildNodes.Count > 0)
                                {
                                    imgUrl = it.FirstChild.Value;
                                }
                                break;
                        }
                    }

                    // 画像の取得
                    if (imgUrl == "" || flag)
                    {
                        // Falls back to the shared placeholder when the item has no image URL or
                        // after an earlier download failure. That file must already exist in fPath
                        // for the read below to work.
                        imgPath = fPath + "noImage.jpg";
                    }
                    else
                    {
                        try
                        {
                            WebClient wc = new WebClient();
                            // DownloadFile overwrites any file already at imgPath.
                            wc.DownloadFile(imgUrl, imgPath);
                        }
                        catch
                        {
                            imgPath = fPath + "noImage.jpg";
                            flag = true;
                        }
                    }

                    // Reads the whole image (downloaded or placeholder) into memory so it can be
                    // stored as base64. For example, 3 bytes become 4 base64 characters.
                    FileStream fs = new FileStream(imgPath, FileMode.Open, FileAccess.Read);
                    byte[] bin = new byte[fs.Length];
                    fs.Read(bin, 0, (int)fs.Length);
                    fs.Close();

                    string imageBase64 = Convert.ToBase64String(bin);

                    // Writes the base64 text into the item's first image element, replacing its
                    // URL. An element with no text node gets one through InnerText; otherwise the
                    // existing text node's value is replaced.
                    for (int j = 0, l2 = items.Item(i).ChildNodes.Count; j < l2; j++)
                    {
                        XmlNode it = items.Item(i).ChildNodes.Item(j);

                        if (it.Name == "image")
                        {
                            if (it.ChildNodes.Count == 0)
                            {
                                it.InnerText = imageBase64;
                            }
                            else
                            {
                                it.FirstChild.Value = imageBase64;
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception here, such as a missing placeholder file, ends the loop for the
                // remaining items. Items already handled keep their embedded images, and the
                // document is still saved below.
                MessageBox.Show("画像取得に失敗しました。" + "\n\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Saving over outXml lets the DataSet below read the base64 images instead of URLs.
            XMLDoc.Save(fPath + outXml);

            // 商品サムネイル画像出力
            try
            {
                // Clearing first stops rows from the previous search from mixing with the new
                // ones. DataMember "items" binds the grid to the table built from the items
                // elements.
                dataSet1.Clear();
                dataSet1.ReadXml(fPath + outXml);
                dataGridView1.DataSource = dataSet1;
                dataGridView1.DataMember = "items";
            }
            catch (Exception e)
            {
                MessageBox.Show("DataGridViewの表示処理に失敗しました。" + "\n\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto exit;
            }

            // DataGridView内チェックボックスの表示
            chboxThread = new Thread(new ThreadStart(this.ThreadRefreshDataGridViewCheckBox));
            // The checkbox refresh runs on a separate thread that is not joined, so this method
            // carries on at once.
            chboxThread.Start();

            // These restore the UI before the possible no-results dialog; the exit label below
            // sets them again.
            buttonSearch.Enabled = true;
            Cursor = Cursors.Default;

            // A page count of zero means the service returned no items, even when no error element
            // was present.
            if (numOfPages == 0)
            {
                MessageBox.Show("「" + textBoxSearch.Text + "」に関する商品が見つかりませんでした。", "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        // Common end point for the success path and every early exit; it always re-enables
        // searching and resets the cursor and flag.
        exit:
            Cursor = Cursors.Default;
            buttonSearch.Enabled = true;

            searchingFlg = false;
        }

        /// <summary>
        /// スレッド呼び出し用メソッド
        /// </summary>
        private void ThreadRefreshDataGridViewCheckBox()
        {
            // Wraps refreshDataGridViewCheckBox so it matches the ThreadStart delegate used by the
            // search methods.
            this.refreshDataGridViewCheckBox();
        }

        /// <summary>
        /// DWS 商品検索
        /// </summary>
        /// <param name="pageIdx"></param>
        private void searchDennou(int pageIdx)
        {
            // The DWS search follows the same flag, cursor and button handling as searchAmazon,
            // with the same exit label at the end.
            searchingFlg = true;

            // 砂時計挿入
            Cursor = Cursors.WaitCursor;
            buttonSearch.Enabled = false;

            // 開かれたページ
            pageIndex = pageIdx;

            // UTF-8 is used both to encode the keywords and to decode the response bytes below.
            Encoding enc = System.Text.Encoding.UTF8;
            WebClient wc = new WebClient();
            // The header belongs to this WebClient, so the search request and the later image
            // downloads all send it.
            wc.Headers.Add("User-Agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows XP)");

            // Parameters are appended to dennouUrl as a query string by WebClient. For example,
            // page 2 adds "page=2" alongside the fixed "offset=30".
            NameValueCollection param = new NameValueCollection();
            param.Add("accesskey", dInfo.accessCode);
            param.Add("sword", HttpUtility.UrlEncode(textBoxSearch.Text, enc));
            param.Add("page", pageIndex.ToString());
            param.Add("offset", "30");
            wc.QueryString = param;

            byte[] responseBytes;
            try
            {
                // Any failure to fetch the response, of any exception type, ends the search.
                responseBytes = wc.DownloadData(dennouUrl);
            }
            catch (Exception e)
            {
                MessageBox.Show("DWSの接続に失敗しました。" + "\n\n" + "<エラー情報>" + "\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto exit;
            }

            // The bytes are decoded as UTF-8 whatever encoding the response declares.
            string responseString = enc.GetString(responseBytes);

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(responseString);

                XmlElement root2 = doc.DocumentElement;
                // If there is at least one error element, the text of the message element with the
                // same index is collected for each one. Numbered headings are added only when
                // there are two or more, for example "エラー1:" and "エラー2:".
                XmlNodeList errors = root2.GetElementsByTagName("error");
                if (errors.Count >= 1)
                {
                    string errorMessage = "";
                    for (int i = 0, l = errors.Count; i < l; i++)
                    {
                        if (errors.Count > 1)
                        {
                            errorMessage = errorMessage + "エラー" + (i + 1).ToString() + ":\n";
                        }
                        errorMessage = errorMessage + root2.GetElementsByTagName("message").Item(i).FirstChild.Value + "\n\n";
                    }
                    // Answering Yes opens OptionForm modelessly; either way the search ends at
                    // exit.
                    if (MessageBox.Show("DWS接続でエラーが発生しました。" + "\n" + @"設定を見直しますか？" + "\n\n" +
                                        "\n<エラー情報>\n\n" + errorMessage, "商品検索", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        OptionForm oForm = new OptionForm();
                        oForm.Show();
                        oForm.Activate();
                    }
                    goto exit;
                }
            }
            catch (XmlException e)
            {
                MessageBox.Show("XMLの読み込みに失敗しました。" + "\n\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto exit;
            }
            catch (Exception e)
            {
                // Other exceptions are only reported, and processing continues with the raw
                // response string.
                MessageBox.Show("エラーメッセージの獲得に失敗しましたが処理を続行します。" + "\n\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // 検索結果をファイルに出力
            try
            {
                StreamWriter sw = new StreamWriter(new FileStream(fPath + resXml, FileMode.Create), Encoding.UTF8);
                // The original response string is written unchanged, not a re-serialized document.
                sw.Write(responseString);
                sw.Flush();
                sw.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("一時ファイルの出力に失敗しました。" + "\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto exit;
            }

            // 変換
            try
            {
                XslCompiledTransform xslt = new XslCompiledTransform();
                XmlTextReader reader = new XmlTextReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(dennouXsl));
                xslt.Load(reader);
                xslt.Transform(fPath + resXml, fPath + outXml);
            }
            catch (Exception e)
            {
                MessageBox.Show("XSLT変換に失敗しました。" + "\n" + fPath + resXml + "\n\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto exit;
            }

            // ページ数
            // 商品情報
            XmlDocument XMLDoc = new XmlDocument();
            XMLDoc.Load(fPath + outXml);

            XmlElement root = XMLDoc.DocumentElement;
            XmlNodeList pages = root.GetElementsByTagName("totalPages");
            XmlNodeList items = root.GetElementsByTagName("items");

            // An empty totalPages element sets numOfPages to zero here, which the check below
            // treats as no results.
            if (pages.Item(0).ChildNodes.Count > 0)
            {
                numOfPages = Convert.ToInt32(pages.Item(0).FirstChild.Value);
            }
            else
            {
                numOfPages = 0;
            }

            // The page count is always shown here, whatever category is selected.
            bindingNavigatorCountItem.Text = "/" + numOfPages.ToString();
            bindingNavigatorPositionItem.Text = pageIndex.ToString();

            if (numOfPages == 0)
            {
                // 該当なし
                MessageBox.Show("「" + textBoxSearch.Text + "」に関する商品が見つかりませんでした。", "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // 画像の URL に検索のパラメータ (キーを含む) を付けない
                wc.QueryString.Clear();

                // 画像ファイル名で保存
                try
                {
                    // There is no flag on this path, so every item attempts its own download.
                    for (int i = 0, l = items.Count; i < l; i++)
                    {
                        string imgUrl = "";
                        string imgPath = "";

                        // 商品ごとに要素情報を取得
                        for (int j = 0, l2 = items.Item(i).ChildNodes.Count; j < l2; j++)
                        {
                            XmlNode it = items.Item(i).ChildNodes.Item(j);

                            switch (it.Name)
                            {
                                case "id":
                                    imgPath = fPath + Path.GetFileName(it.FirstChild.Value) + ".jpg";
                                    break;

                                case "image":
                                    // InnerText gives an empty string when the element has no
                                    // text, and that empty URL is then passed to the download.
                                    imgUrl = it.InnerText;
                                    break;
                            }
                        }

                        // 画像の取得
                        try
                        {
                            // No separate empty-URL check is made: any exception from the
                            // download, including one for an empty URL, falls back to noImage.jpg.
                            wc.DownloadFile(imgUrl, imgPath);
                        }
                        catch
                        {
                            imgPath = fPath + "noImage.jpg";
                        }

                        FileStream fs = new FileStream(imgPath, FileMode.Open, FileAccess.Read);
                        byte[] bin = new byte[fs.Length];
                        fs.Read(bin, 0, (int)fs.Length);
                        fs.Close();

                        string imageBase64 = Convert.ToBase64String(bin);

                        for (int j = 0, l2 = items.Item(i).ChildNodes.Count; j < l2; j++)
                        {
                            XmlNode it = items.Item(i).ChildNodes.Item(j);

                            if (it.Name == "image")
                            {
                                // InnerText also fills an empty image element.
                                it.InnerText = imageBase64;
                                break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show("画像取得に失敗しました。" + "\n\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                XMLDoc.Save(fPath + outXml);

                // 商品サムネイル画像表示
                try
                {
                    // Bound only when there was at least one page; with zero pages the grid is not
                    // touched.
                    dataSet1.Clear();
                    dataSet1.ReadXml(fPath + outXml);
                    dataGridView1.DataSource = dataSet1;
                    dataGridView1.DataMember = "items";
                }
                catch (Exception e)
                {
                    MessageBox.Show("DataGridViewの表示処理に失敗しました。" + "\n\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    goto exit;
                }

                // DataGridView内チェックボックスの表示
                chboxThread = new Thread(new ThreadStart(this.ThreadRefreshDataGridViewCheckBox));
                chboxThread.Start();

                buttonSearch.Enabled = true;
                Cursor = Cursors.Default;

                // The row count is checked after binding, so no-results is reported even when the
                // page count was non-zero but the transform produced no items.
                if (dataGridView1.RowCount == 0)
                {
                    MessageBox.Show("「" + textBoxSearch.Text + "」に関する商品が見つかりませんでした。", "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

        exit:
            Cursor = Cursors.Default;
            buttonSearch.Enabled = true;

            searchingFlg = false;
        }

        /// <summary>
        /// 楽天市場商品検索
        /// </summary>
        /// <param name="pageIdx"></param>
        private void searchRakuten(int pageIdx)
        {
            // The Rakuten search follows the same UI and exit handling as the other two methods.
            searchingFlg = true;

            // 砂時計挿入
            Cursor = Cursors.WaitCursor;
            buttonSearch.Enabled = false;

            // 開かれたページ
            pageIndex = pageIdx;

            Encoding enc = System.Text.Encoding.UTF8;
            WebClient wc = new WebClient();
            wc.Headers.Add("User-Agent", "Mozilla/4.0 (compatible; MSIE 6.0; Windows XP)");

            NameValueCollection param = new NameValueCollection();
            // These parameters are sent as the query string of rakutenUrl, with format=xml so the
            // response can be parsed as XML. The keyword is percent-encoded as UTF-8 before it is
            // added.
            param.Add("applicationId", "YOUR_RAKUTEN_APPLICATION_ID");
            param.Add("affiliateId", rtInfo.affiliateID);
            param.Add("format", "xml");
            param.Add("keyword", HttpUtility.UrlEncode(textBoxSearch.Text, enc));
            param.Add("page", pageIndex.ToString());

            // genreId is sent only when a category other than the first entry is selected, and it
            // comes from column 0 of categoryRakuten.
            if (comboBoxCategory.SelectedIndex != 0)
            {
                param.Add("genreId", categoryRakuten[comboBoxCategory.SelectedIndex, 0]);
            }

            // -itemPrice : 価格の高い順
            //  itemPrice : 価格の安い順
            //  reviewCount : 感想件数順
            //  updateTimestamp : 更新日時順
            switch (comboBoxSort.SelectedItem.ToString())
            {
                // Sort values are percent-encoded, so "+itemPrice" is sent as "%2BitemPrice" and
                // does not turn into a space. A label not listed here adds no sort parameter.
                case "感想件数順":
                    param.Add("sort", HttpUtility.UrlEncode("-reviewCount", enc));
                    break;

                case "価格の安い順":
                    param.Add("sort", HttpUtility.UrlEncode("+itemPrice", enc));
                    break;

                case "価格の高い順":
                    param.Add("sort", HttpUtility.UrlEncode("-itemPrice", enc));
                    break;

                case "更新日時順":
                    param.Add("sort", HttpUtility.UrlEncode("-updateTimestamp", enc));
                    break;
            }

            wc.QueryString = param;

            byte[] responseBytes;
            try
            {
                // Any failure to fetch the response ends the search.
                responseBytes = wc.DownloadData(rakutenUrl);
            }
            catch (Exception e)
            {
                MessageBox.Show("楽天WebServiceの接続に失敗しました。" + "\n\n" + "<エラー情報>" + "\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto exit;
            }

            string responseString = enc.GetString(responseBytes);

            //これでXMLドキュメントとして使えます。
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(responseString);

                // ステータスの確認
                XmlElement root = doc.DocumentElement;
                XmlNodeList status = root.GetElementsByTagName("Status");
                // Only a single Status element whose trimmed text is not "Success" counts as a
                // failure. Each known status gets its own message, and an unknown one gets a
                // generic message.
                if (status.Count == 1 && status.Item(0).FirstChild.Value.Trim() != "Success")
                {
                    string statusMessage;
                    switch (status.Item(0).FirstChild.Value.Trim())
                    {
                        case "NotFound":
                            statusMessage = "「" + textBoxSearch.Text + "」に関する商品が見つかりませんでした。";
                            break;

                        case "ServerError":
                            statusMessage = "楽天WebService側でエラーが発生しました。";
                            break;

                        case "ClientError":
                            statusMessage = "入力データに誤りがります。";
                            break;

                        case "Maintenance":
                            statusMessage = "楽天WebServiceは現在メンテナンス中です。";
                            break;
                        default:
                            statusMessage = "楽天WebServiceから未割り当てのエラーステータスが返されました。";
                            break;
                    }
                    statusMessage = statusMessage + "\n\n" + "<エラー情報>" + "\n" + "Status=" + status.Item(0).FirstChild.Value + "\n";
                    // The service's StatusMsg text is appended only when that element has content.
                    if (root.GetElementsByTagName("StatusMsg")[0].ChildNodes.Count > 0)
                    {
                        statusMessage = statusMessage + root.GetElementsByTagName("StatusMsg")[0].FirstChild.Value;
                    }
                    MessageBox.Show(statusMessage, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Every non-Success status, including NotFound, ends the search here, so no
                    // files are written.
                    goto exit;
                }
            }
            catch (XmlException e)
            {
                MessageBox.Show("XMLの読み込みに失敗しました。" + "\n\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto exit;
            }
            catch (Exception e)
            {
                // Other exceptions, such as a Status element with no text, are reported, and
                // processing continues.
                MessageBox.Show("エラーメッセージの獲得に失敗しましたが処理を続行します。" + "\n\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // 検索結果をファイルに出力
            try
            {
                StreamWriter sw = new StreamWriter(new FileStream(fPath + resXml, FileMode.Create), Encoding.UTF8);
                sw.Write(responseString);
                sw.Flush();
                sw.Close();
            }
            catch (Exception e)
            {
                MessageBox.Show("一時ファイルの出力に失敗しました。" + "\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto exit;
            }

            // 変換
            try
            {
                XslCompiledTransform xslt = new XslCompiledTransform();
                XmlTextReader reader = new XmlTextReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(rakutenXsl));
                xslt.Load(reader);
                xslt.Transform(fPath + resXml, fPath + outXml);
            }
            catch (Exception e)
            {
                MessageBox.Show("XSLT変換に失敗しました。" + "\n" + fPath + resXml + "\n\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto exit;
            }

            // ページ数
            // 商品情報
            XmlDocument XMLDoc = new XmlDocument();
            XMLDoc.Load(fPath + outXml);

            XmlElement root2 = XMLDoc.DocumentElement;
            XmlNodeList pages = root2.GetElementsByTagName("totalPages");
            XmlNodeList items = root2.GetElementsByTagName("items");

            // Unlike the other two methods, this reads totalPages directly, with no check for an
            // empty element.
            numOfPages = Convert.ToInt32(pages.Item(0).FirstChild.Value);
            bindingNavigatorCountItem.Text = "/" + numOfPages;
            bindingNavigatorPositionItem.Text = pageIndex.ToString();

            // 画像の URL に検索のパラメータ (キーを含む) を付けない
            wc.QueryString.Clear();

            // 画像ファイル名で保存
            try
            {
                for (int i = 0, l = items.Count; i < l; i++)
                {
                    string imgUrl = "";
                    string imgPath = "";

                    // 商品ごとに要素情報を取得
                    for (int j = 0, l2 = items.Item(i).ChildNodes.Count; j < l2; j++)
                    {
                        XmlNode it = items.Item(i).ChildNodes.Item(j);

                        switch (it.Name)
                        {
                            case "id":
                                // Colons are removed from the id before building the file name.
                                // For example, "shop:10001" becomes fPath + "shop10001.jpg".
                                imgPath = fPath + Path.GetFileName(it.FirstChild.Value.Replace(":", "")) + ".jpg";
                                break;

                            case "image":
                                if (it.ChildNodes.Count > 0)
                                {
                                    imgUrl = it.FirstChild.Value;
                                }
                                break;
                        }
                    }

                    // 画像の取得
                    if (imgUrl == "")
                    {
                        // Items with no image URL use the placeholder and are not downloaded.
                        imgPath = fPath + "noImage.jpg";
                    }
                    else
                    {
                        try
                        {
                            // A failed download falls back for that item only; later items still
                            // try their own URLs.
                            wc.DownloadFile(imgUrl, imgPath);
                        }
                        catch
                        {
                            imgPath = fPath + "noImage.jpg";
                        }
                    }

                    FileStream fs = new FileStream(imgPath, FileMode.Open, FileAccess.Read);
                    byte[] bin = new byte[fs.Length];
                    fs.Read(bin, 0, (int)fs.Length);
                    fs.Close();

                    string imageBase64 = Convert.ToBase64String(bin);

                    for (int j = 0, l2 = items.Item(i).ChildNodes.Count; j < l2; j++)
                    {
                        XmlNode it = items.Item(i).ChildNodes.Item(j);

                        if (it.Name == "image")
                        {
                            if (it.ChildNodes.Count == 0)
                            {
                                it.InnerText = imageBase64;
                            }
                            else
                            {
                                it.FirstChild.Value = imageBase64;
                            }
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("画像取得に失敗しました。" + "\n\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The saved file holds the embedded images that the DataSet reads next.
            XMLDoc.Save(fPath + outXml);
            try
            {
                dataSet1.Clear();
                dataSet1.ReadXml(fPath + outXml);
                dataGridView1.DataSource = dataSet1;
                dataGridView1.DataMember = "items";
            }
            catch (Exception e)
            {
                MessageBox.Show("DataGridViewの表示処理に失敗しました。" + "\n\n" + e.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                goto exit;
            }

            // DataGridView内チェックボックスの表示
            chboxThread = new Thread(new ThreadStart(this.ThreadRefreshDataGridViewCheckBox));
            // Starts the checkbox refresh without waiting for it, as in the other searches.
            chboxThread.Start();

            buttonSearch.Enabled = true;
            Cursor = Cursors.Default;

            // Reports no results after the UI has been restored, because the Rakuten NotFound
            // status already ended the search earlier.
            if (numOfPages == 0)
            {
                MessageBox.Show("「" + textBoxSearch.Text + "」に関する商品が見つかりませんでした。", "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        // Shared exit that restores the button, cursor and searchingFlg on every path.
        exit:
            Cursor = Cursors.Default;
            buttonSearch.Enabled = true;

            searchingFlg = false;
        }
    }
}
