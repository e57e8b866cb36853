/*
 * Runs a product search against a remote XML API, shows the results in a grid, lets the user tick
 * items into a selection that is saved to disk, and builds embeddable HTML from that selection.
 * searchKakaku builds the query from the form controls and treats a reply with exactly one Message
 * element as an error. Otherwise it saves the reply to a temporary file, transforms it with an
 * embedded XSLT into outXml, replaces each image URL with Base64 picture data, and binds outXml to
 * dataGridView1. Ticks are kept both in the listXml file and in the selList/numOfSelLists pair
 * that makeSource reads. delFlg mutes the tick handler during programmatic rebuilds, and
 * searchingFlg stops page-box edits from starting a search mid-search.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.Xml;
using System.IO;
using System.Reflection;
using System.Net;
using System.Web;
using System.Collections.Specialized;
using System.Text;
using System.Xml.Xsl;
using System.Threading;

namespace AffiliSearch
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every exit, including the error paths that use goto, ends at the finish label, which
		/// restores the cursor, re-enables the button and clears searchingFlg.
		/// </summary>
		private void searchKakaku(int pageIdx){
			// Set first so that writing bindingNavigatorPositionItem.Text later in this method
			// does not make its TextChanged handler start another search.
			searchingFlg = true;
			this.Cursor = Cursors.WaitCursor;
			buttonSearch.Enabled = false;
			pageIndex = pageIdx;
			
			// エンコード判定用
			Encoding enc = System.Text.Encoding.UTF8;
			
			//接続先URL
			System.Net.WebClient wc = new WebClient();
			wc.Headers.Add("User-Agent","Mozilla/4.0 (compatible; MSIE 6.0; Windows XP)");
			
			// リクエストパラメータをセット
			// uriにqueryStringを与える
			NameValueCollection reqNameValCol = new NameValueCollection();
			reqNameValCol.Add("Keyword",HttpUtility.UrlEncode(textBoxSearch.Text,enc));
			reqNameValCol.Add("ResultSet",@"medium");	// セット数(medium:10個固定)
			reqNameValCol.Add("PageNum",pageIndex.ToString());	// 表示するページ数
			// Requires a category to be selected: column 0 of the row at
			// comboBoxCategory.SelectedIndex is the value sent, so an index of -1 is out of range.
			reqNameValCol.Add("CategoryGroup",categoryKakaku[comboBoxCategory.SelectedIndex,0]);	// カテゴリ名
			
			// ソート順の指定
			string sItem = comboBoxSort.SelectedItem.ToString();
			// An unrecognised sort label adds no SortOrder parameter, so the API's default order
			// applies.
			switch(sItem){
				case "価格の安い順":
					reqNameValCol.Add("SortOrder",@"pricerank");
					break;
				case "価格の高い順":
					reqNameValCol.Add("SortOrder",@"-pricerank");
					break;
				case "発売日順":
					reqNameValCol.Add("SortOrder",@"daterank");
					break;
				case "人気順":
					reqNameValCol.Add("SortOrder",@"popularityrank");
					break;
				default:
					break;
			}
			
			reqNameValCol.Add("ApiKey",kInfo.apiCode);
			// The same WebClient later downloads the item images, which is why this query is
			// cleared before that loop.
			wc.QueryString = reqNameValCol;
			
			// 指定した uri が返すデータをメモリにダウンロード
			byte[] dl_byte;
			try{
				// On a network failure the grid and the temporary files are left as they were, and
				// only the message is shown.
				dl_byte = wc.DownloadData(kakakuUrl);
			}catch(Exception ex){
				MessageBox.Show("価格.comの接続に失敗しました。\n\n<エラー情報>\n"+ex.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				goto finish;
			}
			
			// 一時ファイルにストリーム出力
			String Response = System.Text.Encoding.UTF8.GetString(dl_byte);

			XmlDocument d = new XmlDocument();
			// With no resolver, LoadXml does not fetch external DTDs or entities referenced by the
			// reply.
			d.XmlResolver = null;
			try{
				d.LoadXml(Response);
				// The reply counts as an error only if there is exactly one Message element, and
				// that element's first text child is the error code; with zero or several such
				// elements the reply is handled as results.
				XmlNodeList nl = d.DocumentElement.GetElementsByTagName("Message");
				if(nl.Count == 1){
					sItem = nl.Item(0).FirstChild.Value.Trim();
					switch(sItem){
						case "ItemNotFound":
							MessageBox.Show("「" + textBoxSearch.Text + "」に関する商品が見つかりませんでした。", "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Information);
							break;
						case "TooManyItemsRequested":
							MessageBox.Show("制限値を超えたアイテム数のリクエストがありました。", "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Information);
							break;
						case "InvalidParameterValue":
							MessageBox.Show("パラメータの値が入っていないか、不正です。", "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Information);
							break;
						case "InternalServerError":
							MessageBox.Show("サーバは、処理を完了できませんでした。", "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Information);
							break;
						default:
							// Unknown codes are shown with their raw text.
							MessageBox.Show("価格.com接続でエラーが発生しました。\n\n<エラー情報>\n"+nl.Item(0).FirstChild.Value, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							break;
					}
					goto finish;
				}
			}catch(XmlException ex){
				// Unparsable XML aborts the search.
				MessageBox.Show("XMLの読み込みに失敗しました。\n\n"+ex.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				goto finish;
			}catch(Exception ex){
				// Any other failure, such as a Message element with no text child, is reported and
				// the search continues with the reply as results.
				MessageBox.Show("エラーメッセージの獲得に失敗しましたが処理を続行します。\n\n"+ex.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			try{
				// The reply is written as UTF-8 to fPath + resXml, replacing any earlier file,
				// because the transform below reads its input from that path.
				StreamWriter sw = new StreamWriter(new FileStream(fPath + resXml,FileMode.Create),System.Text.Encoding.UTF8);
				sw.Write(Response);
				sw.Flush();
				sw.Close();
			}catch(Exception ex){
				MessageBox.Show("一時ファイルの出力に失敗しました。\n"+ex.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				goto finish;
			}
			
			try{
				XslCompiledTransform t = new XslCompiledTransform();
				// The stylesheet comes from the assembly's manifest resource named by kakakuXsl,
				// not from disk.
				XmlTextReader r = new XmlTextReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(kakakuXsl));
				t.Load(r);
				// outXml is the file that the grid, the double-click handler and the tick handler
				// all read, so it must hold one items element per result row.
				t.Transform(fPath + resXml,fPath + outXml);
			}catch(Exception ex){
				MessageBox.Show("XSLT変換に失敗しました。\n" + fPath + resXml + "\n\n" + ex.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				goto finish;
			}
			
			XmlDocument doc = new XmlDocument();
			
			doc.Load(fPath + outXml);
			XmlElement root = doc.DocumentElement;
			// The transform's output is expected to contain a numOfResult element with a numeric
			// text child and one items element per product.
			XmlNodeList numOfResults = root.GetElementsByTagName("numOfResult");
			XmlNodeList itemList = root.GetElementsByTagName("items");
			
			// 全体ページ数
			numOfPages = System.Convert.ToInt32(numOfResults.Item(0).FirstChild.Value);
			
			// 四捨五入を返したい場合
			numOfPages = (int)(numOfPages+0.9);
			
			// numOfPages is also the upper bound that the navigation buttons and the page box
			// clamp to.
			bindingNavigatorCountItem.Text = @"/" + numOfPages.ToString();
			
			// 現ページ
			bindingNavigatorPositionItem.Text = pageIndex.ToString();
			
			// 画像の URL に検索のパラメータ (キーを含む) を付けない
			wc.QueryString.Clear();
			// Any exception inside this loop, apart from a failed download, skips the remaining
			// items; the document is still saved and shown.
			try{
				for(int i=0;i<itemList.Count;i++){
					// Both paths start empty; if an item has no id, or its id fails the folder
					// check, strFilePath stays empty and the download below fails, which selects
					// noImage.jpg.
					string strImagePath = "";
					string strFilePath = "";
					XmlNode node;
					
					for(int j=0;j<itemList.Item(i).ChildNodes.Count;j++){
						node = itemList.Item(i).ChildNodes.Item(j);
						sItem = node.Name;
						switch(sItem){
							case "id":
								// ファイルパス
								strFilePath = fPath + node.FirstChild.Value + ".jpg";
								// The id becomes the file name fPath + id + ".jpg". An id that
								// moves the path out of fPath's directory, e.g. one containing
								// "..\", is rejected by clearing the path.
								if(!isInTempFolder(strFilePath)){
									strFilePath = "";
								}
								break;
							case "image":
								// ファイルパス
								strImagePath = node.FirstChild.Value;
								break;
							default:
								break;
						}
					}

					// 画像取得でエラーが出てくるかもしれないので、キャッチすること
					try{
						// Any download failure switches to fPath + "noImage.jpg", which must exist
						// there, or opening it throws into the outer catch.
						wc.DownloadFile(strImagePath,strFilePath);
					}catch{
						strFilePath = fPath + "noImage.jpg";
					}
					
					//ファイルを開く
					System.IO.FileStream fs = new System.IO.FileStream(
						strFilePath, System.IO.FileMode.Open,
						System.IO.FileAccess.Read);
					//ファイルを読み込むためのバイト型配列を作成する
					byte[] bs = new byte[fs.Length];
					//バイト型配列に読み込む
					fs.Read(bs, 0, bs.Length);
					//ファイルを閉じる
					fs.Close();
					//バイト型配列をbase64の文字列に変換する
					string rBase64 = System.Convert.ToBase64String(bs);
					//Base64文字列をノードに設定する
					for(int j=0;j<itemList.Item(i).ChildNodes.Count;j++){
						// Only the first image child is updated. An empty element gets new text;
						// otherwise its text node is overwritten, so the grid shows image data
						// instead of the URL.
						node = itemList.Item(i).ChildNodes.Item(j);
						if(node.Name == "image"){
							if(node.ChildNodes.Count == 0){
								node.InnerText = rBase64;
							}else{
								node.FirstChild.Value = rBase64;
							}
							break;
						}
					}
				}
			}catch(Exception ex){
				MessageBox.Show("画像取得に失敗しました。\n\n"+ex.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// Saved even after an image failure, so outXml may mix converted images with URLs left
			// as they came.
			doc.Save(fPath + outXml);
			// ソースをデータセットに格納。
			try{
				// Cleared first so rows from the previous page do not stay in the items table.
				dataSet1.Clear();
				dataSet1.ReadXml(fPath + outXml);
				dataGridView1.DataSource = dataSet1;
				dataGridView1.DataMember = @"items";
			}catch(Exception ex){
				MessageBox.Show("DataGridViewの表示処理に失敗しました。\n\n"+ex.Message, "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				goto finish;
			}
			
			// The thread's work ends in refreshDataGridViewCheckBox, which re-checks rows that are
			// already selected on the page just loaded.
			chboxThread = new Thread(new ThreadStart(this.ThreadRefreshDataGridViewCheckBox));
			chboxThread.Start();
			
			// 入力欄を解除
			buttonSearch.Enabled = true;

			this.Cursor = Cursors.Default;
			// A result count of zero still binds an empty grid before the not-found message.
			if(numOfPages == 0){
				MessageBox.Show("「" + textBoxSearch.Text + "」に関する商品が見つかりませんでした。", "商品検索", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			
			
		// Reached by every goto and by the normal path.
		finish:
			this.Cursor = Cursors.Default;
			buttonSearch.Enabled = true;
			searchingFlg = false;
		}

		// 画像ファイルの保存先が一時フォルダ直下かどうか
		private bool isInTempFolder(string path){
			try{
				// The reference directory is fPath's directory after normalisation, taken from the
				// noImage.jpg path. For fPath "C:\tmp\", "C:\tmp\123.jpg" matches, and the
				// comparison ignores case.
				string dir = Path.GetDirectoryName(Path.GetFullPath(fPath + "noImage.jpg"));
				return string.Equals(Path.GetDirectoryName(Path.GetFullPath(path)), dir, StringComparison.OrdinalIgnoreCase);
			}catch{
				// Paths that GetFullPath cannot handle, such as ones with invalid characters,
				// count as outside.
				return false;
			}
		}

		// 再描画処理
		private void refreshDataGridViewCheckBox(){
			// Called from a worker thread, the method re-runs itself on the UI thread through
			// Invoke, which blocks until that call finishes.
			if(dataGridView1.InvokeRequired){
				refreshDataGridViewCheckBoxCallback rdc = new refreshDataGridViewCheckBoxCallback(refreshDataGridViewCheckBox);
				this.Invoke(rdc);
			}else{
				// チェックボックス再構築
				delFlg = true;
				// Column 0 is the checkbox and column 3 the id; a row is ticked when its id
				// matches any of the first numOfSelLists entries of selList. delFlg keeps
				// CellValueChanged from treating these writes as user clicks.
				for(int i=0;i<dataGridView1.RowCount;i++){
					dataGridView1[0,i].Value = false;
					for(int j=0;j<numOfSelLists;j++){
						if(dataGridView1[3,i].Value.Equals(selList[j].id)){
							dataGridView1[0,i].Value = true;
						}
					}
				}	
			}
			// Runs on both the calling thread and the UI thread, so delFlg is false once Invoke
			// returns.
			delFlg = false;
		}

		private void textBoxSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter){
				// Enter in the search box behaves like clicking the search button.
				buttonSearch_Click(sender, e);
			}
		}

		private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			try{
				XmlDocument doc = new XmlDocument();
				doc.Load(fPath + outXml);
				XmlNodeList xn = doc.DocumentElement.GetElementsByTagName("items");
				XmlNode node;
				// The grid can be sorted, so the row's position in the bound items table (the file's
				// order) picks the items element; a header click gives -1 and is swallowed by the
				// empty catch.
				int row = dataSet1.Tables["items"].Rows.IndexOf(((DataRowView)dataGridView1.Rows[e.RowIndex].DataBoundItem).Row);
				// The first link child of the chosen items element decides what opens.
				for(int i=0;i<xn.Item(row).ChildNodes.Count;i++){
					node = xn.Item(row).ChildNodes.Item(i);
					if(node.Name == "link"){
						string link = node.FirstChild.Value;
						// Only http and https links are opened, with the system's default handler;
						// any other value is ignored.
						if(link.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || link.StartsWith("https://", StringComparison.OrdinalIgnoreCase)){
							System.Diagnostics.Process.Start(link);
						}
						break;
					}
				}
			}catch{}
		}

		/// <summary>
		/// The four navigation buttons only change pageIndex and the page box text; any search
		/// comes from the box's TextChanged handler.
		/// </summary>
		private void bindingNavigatorMoveFirstItem_Click(object sender, EventArgs e)
		{
			pageIndex = 1;
			bindingNavigatorPositionItem.Text = pageIndex.ToString();
		}

		private void bindingNavigatorMoveLastItem_Click(object sender, EventArgs e)
		{
			pageIndex = numOfPages;
			bindingNavigatorPositionItem.Text = pageIndex.ToString();
		}

		private void bindingNavigatorMovePreviousItem_Click(object sender, EventArgs e)
		{
			pageIndex--;
			// Previous never goes below page 1.
			if(pageIndex<1)pageIndex = 1;
			bindingNavigatorPositionItem.Text = pageIndex.ToString();
		}

		private void bindingNavigatorMoveNextItem_Click(object sender, EventArgs e)
		{
			pageIndex++;
			// Next never goes past numOfPages.
			if(pageIndex>numOfPages)pageIndex = numOfPages;
			bindingNavigatorPositionItem.Text = pageIndex.ToString();
		}

		private void bindingNavigatorPositionItem_TextChanged(object sender, EventArgs e)
		{
			// 数値が入力された場合の処理
			try{
				// Non-numeric text throws and the catch restores the last pageIndex, e.g. "abc"
				// becomes the current page again. Setting Text re-raises this handler with that
				// number.
				pageIndex = System.Convert.ToInt32(bindingNavigatorPositionItem.Text);
				if(pageIndex < 1)pageIndex = 1;
				if(pageIndex > numOfPages)pageIndex = numOfPages;
				// A valid page is clamped to 1..numOfPages and searched only when no search is
				// running.
				if(!searchingFlg)searchASP(pageIndex);
			}catch{
				bindingNavigatorPositionItem.Text = pageIndex.ToString();
			}
			
			// ツールボタンのマスク
			toolbarBtnMask();
		}

		// セルの選択状態が変更完了した際に発生するイベント
		private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			//行選択状態の場合、及び、削除モードでない場合のみ
			//セルの値を変更(クリック)する度にイベントが起因
			if((dataGridView1.SelectedRows.Count > 0) && !delFlg){

				// Only user changes to the checkbox column are handled, and only while a row is
				// selected and delFlg is false.
				int c = e.ColumnIndex;
				int r = e.RowIndex;
				
				if(c==0){
					// クリックされた行の値を配列形式に入れる
					string value = dataGridView1[0,r].Value.ToString();
					// The committed checkbox value must read "true" or "false", in any case, for
					// anything to happen.
					if((value.ToLower() == "true")||(value.ToLower() == "false")){
						// ソースをデータセットに格納。
						XmlDocument d = new XmlDocument();
						// outXml is re-read so the full items element whose id equals the row's
						// column 3 id can be copied into the list file.
						d.Load(fPath + outXml);
						XmlNodeList xn = d.DocumentElement.GetElementsByTagName("items");
						XmlNode node;

						bool flg = false;
						
						for(int i=0;i<xn.Count;i++){
							if(!flg){
								for(int j=0;j<xn.Item(i).ChildNodes.Count;j++){
									node = xn.Item(i).ChildNodes.Item(j);
									if(node.Name == "id"){
										if(node.FirstChild.Value == dataGridView1[3,r].Value.ToString()){
											// outXml読み出しと同様にlistXmlのデータセットを生成する
											XmlDocument xl = new XmlDocument();
											XmlElement xnew;
											// listXml persists across searches; if it does not
											// exist yet, a new document with a "list" root is
											// started.
											if(File.Exists(fPath + listXml)){
												// xml読み込み
												xl.Load(fPath + listXml);
												xnew = xl.DocumentElement;
											}else{
												// listXmlを新規作成し、XmlElement xnewに読み込む
												xnew = (XmlElement)xl.AppendChild(xl.CreateElement("list"));
											}
											
											// ロード完了
											
											// xlに対し重複がないかどうか調べる
											// 存在しない場合、データをimportする
											bool importFlg = false;
											XmlNodeList xs = xnew.GetElementsByTagName("id");
											int k;
											for(k=0;k<xs.Count;k++){
												if(xs[k].FirstChild.Value == node.FirstChild.Value){
													importFlg = true;
													break;
												}
											}
											
											// Ticking an item not yet listed imports a deep copy
											// of its items element. Unticking a listed item
											// removes the element that holds the matching id.
											if(!importFlg){
												if(value.ToLower() == "true"){
													// import!
													XmlNode impNode = xl.ImportNode(xn.Item(i),true);
													xnew.AppendChild(impNode);
												}else{
													xl.AppendChild(xnew);
												}
											}else{
												// リストから削除
												if(value.ToLower() == "false"){
													xnew.RemoveChild(xs[k].ParentNode);
												}
											}
											
											// リストをセーブする
											xl.Save(fPath + listXml);
											
											// Stops the outer loop once the matching item has been
											// handled.
											flg = true;
											break;
										}
									}
								}
							}
						}
						
						// 行を選択状態にしたとき
						if(value.ToLower() == "true"){
							// Appended at numOfSelLists, so selList keeps the order in which items
							// were ticked, and makeSource outputs them in that order.
							selList[numOfSelLists].productName = dataGridView1[1,r].Value.ToString();
							selList[numOfSelLists].id = dataGridView1[3,r].Value.ToString();
							numOfSelLists++;
						}else{
							// The first entry with the id is removed by shifting later entries
							// left. E.g. A,B,C with B unticked gives A,C and a count of 2, leaving
							// a stale copy of C beyond the count.
							for(int i=0;i<numOfSelLists;i++){
								
								if(selList[i].id == dataGridView1[3,r].Value.ToString()){
									// クリックされたデータが収納された配列の位置
									for(int j=i;j<numOfSelLists-1;j++){
										selList[j] = selList[j+1];
									}
									numOfSelLists--;
									break;
								}
							}
						}
						
						toolStripStatusLabelWarningImage.Visible = false;
						// The status label shows the count, or is hidden when nothing is selected.
						if(numOfSelLists>0){
							toolStripStatusLabelDataGridView.Visible = true;
							toolStripStatusLabelDataGridView.Text = numOfSelLists + "件選択";
						}else{
							toolStripStatusLabelDataGridView.Visible = false;
							toolStripStatusLabelDataGridView.Text = "";
						}
						
						// 選択商品リストを生成
						listViewSelect.Items.Clear();
						// Rebuilt in selList order, so makeSource can pair listViewSelect.Items[i]
						// with selList[i].
						for(int i=0;i<this.numOfSelLists;i++){
							listViewSelect.Items.Add(selList[i].productName);
						}
					}
				}
			}
			
			// ツールボタンのマスク
			btnMask();
		}

		// セルの選択状態が変更された際に発生するイベント
		private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			// チェックボックスなどチェック状態の変更をただちにコミット
			dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		private void comboBoxBunkatsu_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The layout picture is an embedded bitmap named after the selected layout text, and
			// the field combos are then placed over its regions.
			pictureBoxBunkatsu.Image = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("AffiliSearch.image."+comboBoxBunkatsu.SelectedItem.ToString() + ".bmp"));
			
			switch(comboBoxBunkatsu.SelectedItem.ToString()){
				case "左右":
					// Left/right: each combo is centred in its half. E.g. picture width 200 and
					// combo width 80 gives Left+10 for the first and Left+100+10 for the second.
					comboBoxItem1.Location = new System.Drawing.Point(
						pictureBoxBunkatsu.Left + (pictureBoxBunkatsu.Width/2 - comboBoxItem1.Width)/2,
						pictureBoxBunkatsu.Top + pictureBoxBunkatsu.Height/2 - comboBoxItem1.Height/2
						);
					comboBoxItem2.Location = new System.Drawing.Point(
						pictureBoxBunkatsu.Left + pictureBoxBunkatsu.Width/2  + (pictureBoxBunkatsu.Width/2 - comboBoxItem2.Width)/2,
						pictureBoxBunkatsu.Top + pictureBoxBunkatsu.Height/2 - comboBoxItem2.Height/2
						);
					comboBoxItem2.Visible = true;
					comboBoxItem3.Visible = false;
					break;
				case "上下":
					comboBoxItem1.Location = new System.Drawing.Point(
						pictureBoxBunkatsu.Left + (pictureBoxBunkatsu.Width - comboBoxItem1.Width)/2,
						pictureBoxBunkatsu.Top + (pictureBoxBunkatsu.Height/2 - comboBoxItem1.Height)/2
						);
					comboBoxItem2.Location = new System.Drawing.Point(
						pictureBoxBunkatsu.Left + (pictureBoxBunkatsu.Width - comboBoxItem2.Width)/2,
						pictureBoxBunkatsu.Top + pictureBoxBunkatsu.Height/2  + (pictureBoxBunkatsu.Height/2 - comboBoxItem2.Height)/2
						);
					comboBoxItem2.Visible = true;
					comboBoxItem3.Visible = false;
					break;
				case "上左右下":
					comboBoxItem1.Location = new System.Drawing.Point(
						pictureBoxBunkatsu.Left + (pictureBoxBunkatsu.Width/2 - comboBoxItem1.Width)/2,
						pictureBoxBunkatsu.Top + (pictureBoxBunkatsu.Height/2 - comboBoxItem1.Height)/2
						);
					comboBoxItem2.Location = new System.Drawing.Point(
						pictureBoxBunkatsu.Left + pictureBoxBunkatsu.Width/2 + (pictureBoxBunkatsu.Width/2 - comboBoxItem2.Width)/2,
						pictureBoxBunkatsu.Top + (pictureBoxBunkatsu.Height/2 - comboBoxItem2.Height)/2
						);
					comboBoxItem3.Location = new System.Drawing.Point(
						pictureBoxBunkatsu.Left + (pictureBoxBunkatsu.Width - comboBoxItem3.Width)/2,
						pictureBoxBunkatsu.Top + pictureBoxBunkatsu.Height/2 + (pictureBoxBunkatsu.Height/2 - comboBoxItem3.Height)/2
						);
					comboBoxItem2.Visible = true;
					comboBoxItem3.Visible = true;
					break;
				case "上下左右":
					comboBoxItem1.Location = new System.Drawing.Point(
						pictureBoxBunkatsu.Left + (pictureBoxBunkatsu.Width - comboBoxItem1.Width)/2,
						pictureBoxBunkatsu.Top + (pictureBoxBunkatsu.Height/2 - comboBoxItem1.Height)/2
						);
					comboBoxItem2.Location = new System.Drawing.Point(
						pictureBoxBunkatsu.Left + (pictureBoxBunkatsu.Width/2 - comboBoxItem2.Width)/2,
						pictureBoxBunkatsu.Top + pictureBoxBunkatsu.Height/2 + (pictureBoxBunkatsu.Height/2 - comboBoxItem2.Height)/2
						);
					comboBoxItem3.Location = new System.Drawing.Point(
						pictureBoxBunkatsu.Left + pictureBoxBunkatsu.Width/2 + (pictureBoxBunkatsu.Width/2 - comboBoxItem3.Width)/2,
						pictureBoxBunkatsu.Top + pictureBoxBunkatsu.Height/2 + (pictureBoxBunkatsu.Height/2 - comboBoxItem3.Height)/2
						);
					comboBoxItem2.Visible = true;
					comboBoxItem3.Visible = true;
					break;
				case "分割なし":
					comboBoxItem1.Location = new System.Drawing.Point(
						pictureBoxBunkatsu.Left + (pictureBoxBunkatsu.Width - comboBoxItem1.Width)/2,
						pictureBoxBunkatsu.Top + pictureBoxBunkatsu.Height/2 - comboBoxItem1.Height/2
						);
					// The single layout shows only the first combo.
					comboBoxItem2.Visible = false;
					comboBoxItem3.Visible = false;
					break;
			}
			
			// Regenerates the HTML so the preview follows the new layout.
			makeSource();
		}
		
		private void makeSource(){
			// While selectChangingFlg is set, no HTML is generated.
			if(selectChangingFlg){
				return;
			}
			String strSource = "<!-- Start AffiliSearch -->\r\n";
			if(this.checkBoxThumbnail.Checked){
				strSource += "<style type='text/css'><!-- a:hover.af {position: relative;} .popup {display: none;} a:hover.af .popup {display: block;position: absolute;top: -20px;left: 40px;} --></style>";
			}
			strSource += "<table><tr>";
			bool noLine = false;
			string ws = null;
			
			if(numericUpDownBold.Value == 0){
				noLine = true;
			}
			if(comboBoxBorderStyle.SelectedItem == null){
				noLine = true;
			}else if(comboBoxBorderStyle.SelectedItem.ToString() == "線無し"){
				noLine = true;
			}

			if(noLine){
				strSource += "<td>";
			}else{
				// E.g. thickness 2, the solid style and a red colour give " style='border:2.0pt
				// solid #FF0000;'". An unknown style label adds no keyword.
				ws = " style='border:" + numericUpDownBold.Value + ".0pt ";
				switch(comboBoxBorderStyle.SelectedItem.ToString()){
					case "点線":
						ws += "dotted";
						break;
					case "粗い点線":
						ws += "dashed";
						break;
					case "実線":
						ws += "solid";
						break;
					case "二重線":
						ws += "double";
						break;
					case "谷線":
						ws += "groove";
						break;
					case "山線":
						ws += "ridge";
						break;
					case "内線":
						ws += "inset";
						break;
					case "外線":
						ws += "outset";
						break;
					default:
						break;
				}
				ws += " #";
				// X2 writes each channel as two uppercase hex digits, e.g. R=255, G=0, B=128 gives
				// FF0080.
				ws += buttonBorderColor.BackColor.R.ToString("X2");
				ws += buttonBorderColor.BackColor.G.ToString("X2");
				ws += buttonBorderColor.BackColor.B.ToString("X2");
				ws += ";'";

				strSource += "<td " + ws + ">";
			}
			strSource += "<table>";
			strSource += "<tr>";
			
			// Each item cell gets 100 divided by the column count as a percentage, rounded by
			// Convert.ToInt32; 3 columns give 33%.
			int colWid = Convert.ToInt32(100/numericUpDownColums.Value);
			int colCount = 0;
			for(int i=0;i<numOfSelLists;i++){
				strSource += "<td ";
				// The inner border is repeated on each item cell only when that option is checked.
				if(this.checkBoxUchiwaku.Checked){
					strSource += ws;
				}
				strSource += " width=\"" + colWid.ToString() + "%\"";
				strSource += " valign=top>";
				
				strSource += "<table width=100% ";
				// An item whose list entry is selected gets a tinted background.
				if(this.listViewSelect.Items[i].Selected){
					strSource += "bgcolor=#E0E0FF";
				}
				strSource += ">";
				// The third argument is 2 for the lone cell in a row beside a two-cell row, and 0
				// otherwise.
				switch(comboBoxBunkatsu.SelectedItem.ToString()){
					case "左右":
						strSource += "<tr>";
							strSource += makeSourceTD(selList[i],comboBoxItem1.SelectedItem.ToString(),0);
							strSource += makeSourceTD(selList[i],comboBoxItem2.SelectedItem.ToString(),0);
						strSource += "</tr>";
						break;
					case "上下":
						strSource += "<tr>";
							strSource += makeSourceTD(selList[i],comboBoxItem1.SelectedItem.ToString(),0);
						strSource += "</tr>";
						strSource += "<tr>";
							strSource += makeSourceTD(selList[i],comboBoxItem2.SelectedItem.ToString(),0);
						strSource += "</tr>";
						break;
					case "上左右下":
						strSource += "<tr>";
							strSource += makeSourceTD(selList[i],comboBoxItem1.SelectedItem.ToString(),0);
							strSource += makeSourceTD(selList[i],comboBoxItem2.SelectedItem.ToString(),0);
						strSource += "</tr>";
						strSource += "<tr>";
							strSource += makeSourceTD(selList[i],comboBoxItem3.SelectedItem.ToString(),2);
						strSource += "</tr>";
						break;
					case "上下左右":
						strSource += "<tr>";
							strSource += makeSourceTD(selList[i],comboBoxItem1.SelectedItem.ToString(),2);
						strSource += "</tr>";
						strSource += "<tr>";
							strSource += makeSourceTD(selList[i],comboBoxItem2.SelectedItem.ToString(),0);
							strSource += makeSourceTD(selList[i],comboBoxItem3.SelectedItem.ToString(),0);
						strSource += "</tr>";
						break;
					case "分割なし":
						strSource += "<tr>";
							strSource += makeSourceTD(selList[i],comboBoxItem1.SelectedItem.ToString(),0);
						strSource += "</tr>";
						break;
				}
				strSource += "</table>";
				
				strSource += "</td>";
				colCount++;
				// After every full set of columns, the row is closed and a new one opened.
				if(colCount == numericUpDownColums.Value){
					strSource += "</tr><tr>";
					colCount = 0;
				}
			}
			// Pads the last row. With 3 columns, 5 items leave colCount 2 and add one empty cell;
			// 6 items leave 0 and add one colspan=3 cell that closes the row opened after the
			// sixth.
			if(colCount<numericUpDownColums.Value){
				int blkSize = Convert.ToInt32(this.numericUpDownColums.Value) - colCount;
				if(blkSize == 1){
					strSource += "<td></td></tr>";
				}else{
					strSource += "<td colspan=" + blkSize.ToString() + "></td></tr>";
				}
			}
			
			// ロゴ出力
			if(this.checkBoxLink.Checked){
				// The optional credit row spans every column.
				strSource += "<tr><td colspan=" + this.numericUpDownColums.Value + " align='right'>";
				strSource += "<font size=2>";
				strSource += "<a href='http://www.lormeria.example/' target='_blank' style='text-decoration:none'>LormeRia</a>";
				strSource += "</font>";
				strSource += "</td></tr>";
			}
			
			
			// Closes the item table and the outer bordered cell, row and table.
			strSource += "</table></td></tr></table>\r\n";
			
			strSource += "<!-- End AffiliSearch -->";
			
			// The whole generated text is selected in the source box, and the same HTML is
			// rendered in the preview browser.
			textBoxHtmlSource.Text = strSource;
			textBoxHtmlSource.SelectionStart = 0;
			textBoxHtmlSource.SelectionLength = textBoxHtmlSource.TextLength;
			
			webBrowserPreview.DocumentText = strSource;
			
		}
	}
}
