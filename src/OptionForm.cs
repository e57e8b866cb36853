/*
 * Edits the per-service credentials that MainForm keeps in static fields (aInfo, dInfo, rtInfo,
 * kInfo). On load, each stored value is copied into its text box unless it is null or equals
 * MainForm's default for that service. In that case the box stays empty and a warning icon is
 * shown instead. Update writes every box back into those shared objects and treats whitespace-only
 * input as unentered, calling Initialize and raising the warning. OK runs Update then closes, and
 * the link labels only open pages.
 */
using System;
using System.Windows.Forms;

namespace AffiliSearch {
	public partial class OptionForm : Form {

		public OptionForm() {
			InitializeComponent();
		}

		/// <summary>
		/// Warnings are cleared first because every check below only switches them on, so after
		/// loading each icon reflects the stored values alone.
		/// </summary>
		private void OptionForm_Load(object sender, EventArgs e) {
			pictureBoxWarningRakuten.Visible = false;
			pictureBoxWarningAmazon.Visible = false;
			pictureBoxWarningStmx.Visible = false;
			pictureBoxKakakuCom.Visible = false;
			//Amazon
			if (MainForm.aInfo.id != null) {
				// A stored ID equal to amazonDefId counts as unentered, so the box is left blank
				// and the warning shown. A null ID leaves the box blank without the warning,
				// though the two key checks below can still raise it.
				if (MainForm.aInfo.id.Equals(MainForm.amazonDefId)) {
					//未入力としてデフォルトセット作動系
					pictureBoxWarningAmazon.Visible = true;		//警告表示
				} else {
					textBoxAwsId.Text = MainForm.aInfo.id;
				}
			}
			if (MainForm.aInfo.accessKeyId != null) {
				textBoxAmzAkID.Text = MainForm.aInfo.accessKeyId;
			} else {
				pictureBoxWarningAmazon.Visible = true;		//警告表示
			}
			if (MainForm.aInfo.SecretAccessKey != null) {
				textBoxAmzSAK.Text = MainForm.aInfo.SecretAccessKey;
			} else {
				pictureBoxWarningAmazon.Visible = true;		//警告表示
			}
			//電脳卸
			if (MainForm.dInfo.accessCode != null) {
				// Same default-value rule as above, except that a null access code also raises the
				// warning.
				if (MainForm.dInfo.accessCode.Equals(MainForm.dennouDefAccessCode)) {
					//未入力としてデフォルトセット作動系
					pictureBoxWarningStmx.Visible = true;		//警告表示
				} else {
					textBoxDwsAC.Text = MainForm.dInfo.accessCode;
				}
			} else {
				pictureBoxWarningStmx.Visible = true;			//警告表示
			}
			//楽天
			if (MainForm.rtInfo.affiliateID != null) {
				if (MainForm.rtInfo.affiliateID.Equals(MainForm.rakutenDefAffiliateID)) {
					//未入力としてデフォルトセット作動系
					pictureBoxWarningRakuten.Visible = true;	//警告表示
				} else {
					textBoxRakutenID.Text = MainForm.rtInfo.affiliateID;
				}
			} else {
				pictureBoxWarningRakuten.Visible = true;		//警告表示
			}
			//価格.com
			if (MainForm.kInfo.apiCode != null) {
				if (MainForm.kInfo.apiCode.Equals(MainForm.kakakuComDefApiCode)) {
					//未入力としてデフォルトセット作動系
					pictureBoxKakakuCom.Visible = true;			//警告表示
				} else {
					textBoxKakakuCom.Text = MainForm.kInfo.apiCode;
				}
			} else {
				pictureBoxKakakuCom.Visible = true;				//警告表示
			}
		}

		//Amazon候補
		private void linkLabelAmazon_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			// Each link handler hands its address to Process.Start, which opens it in the default
			// browser; nothing on the form changes.
			System.Diagnostics.Process.Start("http://associates.amazon.co.jp/gp/associates/join/main.html/ref=smm_po_p_3/503-3709406-2971156");
		}
		private void linkLabelCheckAmazon_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			System.Diagnostics.Process.Start("http://affiliate.amazon.co.jp/gp/associates/login/login.html");
		}
		private void linkLabelCheckAmazon2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			System.Diagnostics.Process.Start("https://affiliate.amazon.co.jp/gp/advertising/api/detail/main.html");
			// Besides opening the page, tells the user where on it the access key ID and secret
			// access key can be found.
			MessageBox.Show("Webブラウザで開いたページ(Product Advertising API)より、[アカウント設定]→アクセスキー情報の[こちらのリンク]を辿ることにより、アクセスキーID、シークレットアクセスキーを確認できます。",
				"オプション設定", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		//電脳卸候補
		private void linkLabelDennou_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			System.Diagnostics.Process.Start("http://www.d-064.com/touroku/han_touroku.php?hid=REFERRAL_ID#11");
		}
		private void linkLabelCheckDennou_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			System.Diagnostics.Process.Start("http://www.d-064.com/han/dws_han.php");
		}
		//楽天候補
		private void linkLabelRakuten_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			System.Diagnostics.Process.Start("http://webservice.rakuten.co.jp/");
		}
		private void linkLabelCheckRakuten_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			System.Diagnostics.Process.Start("https://grp02.id.rakuten.co.jp/rms/nid/login?service_id=i11");
		}
		//価格.com候補
		private void linkLabelKakakuCom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			System.Diagnostics.Process.Start("http://kakaku.com/");
		}
		private void linkLabelCheckKakakuCom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			System.Diagnostics.Process.Start("http://apiblog.kakaku.com/");
		}

		/// <summary>
		/// Saves through the Update handler before closing, so OK and Update store and check values
		/// in exactly the same way.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e) {
			buttonUpdate_Click(sender, e);			//「更新」ボタンのクリックイベント
			this.Close();
		}
		/// <summary>
		/// Icons are reset so that repeated clicks show only the current problems. Each value is
		/// stored untrimmed; Trim is used only for the blank test.
		/// </summary>
		private void buttonUpdate_Click(object sender, EventArgs e) {
			pictureBoxWarningRakuten.Visible = false;
			pictureBoxWarningAmazon.Visible = false;
			pictureBoxWarningStmx.Visible = false;
			pictureBoxKakakuCom.Visible = false;
			//Amazon
			MainForm.aInfo.id = textBoxAwsId.Text;
			if (MainForm.aInfo.id.Trim().Length == 0) {
				pictureBoxWarningAmazon.Visible = true;			//警告表示
				// Initialize runs after the blank value has been assigned, so what it restores
				// replaces that entry. Example: with ID "abc" and a blank access key ID, the ID is
				// written, Initialize runs at the key check, and the secret key is still written
				// from its box afterwards.
				MainForm.aInfo.Initialize();						//保持した値をデフォルトに戻す
			}
			MainForm.aInfo.accessKeyId = textBoxAmzAkID.Text;
			if (MainForm.aInfo.accessKeyId.Trim().Length == 0) {
				pictureBoxWarningAmazon.Visible = true;			//警告表示
				MainForm.aInfo.Initialize();						//保持した値をデフォルトに戻す
			}
			MainForm.aInfo.SecretAccessKey = textBoxAmzSAK.Text;
			if (MainForm.aInfo.SecretAccessKey.Trim().Length == 0) {
				pictureBoxWarningAmazon.Visible = true;			//警告表示
				MainForm.aInfo.Initialize();						//保持した値をデフォルトに戻す
			}
			//電脳卸
			MainForm.dInfo.accessCode = textBoxDwsAC.Text;
			if (MainForm.dInfo.accessCode.Trim().Length == 0) {
				pictureBoxWarningStmx.Visible = true;			//警告表示
				MainForm.dInfo.Initialize();						//保持した値をデフォルトに戻す
			}
			//楽天
			MainForm.rtInfo.affiliateID = textBoxRakutenID.Text;
			if (MainForm.rtInfo.affiliateID.Trim().Length == 0) {
				pictureBoxWarningRakuten.Visible = true;		//警告表示
				MainForm.rtInfo.Initialize();					//保持した値をデフォルトに戻す
			}
			//価格.com
			MainForm.kInfo.apiCode = textBoxKakakuCom.Text;
			if (MainForm.kInfo.apiCode.Trim().Length == 0) {
				pictureBoxKakakuCom.Visible = true;		//警告表示
				MainForm.kInfo.Initialize();					//保持した値をデフォルトに戻す
			}
		}
		/// <summary>
		/// Closes without saving, though values written by an earlier Update click stay in
		/// MainForm.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e) {
			this.Close();
		}
	}
}
