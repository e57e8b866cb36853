/*
 * Holds what the form's partial class shares for its affiliate searches: per-service default
 * codes, small credential structs that copy those defaults, a record for one product result, the
 * temp XML and XSL file names under a tmp folder, and service URLs read from appSettings. Each
 * credential struct gets its value only when Initialize is called, so the static defaults must be
 * set before then.
 */
using System.Configuration;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace AffiliSearch
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// All defaults start empty; an Initialize call copies whatever value is present at that
		/// moment, so later changes do not reach structs already initialized.
		/// </summary>
		public static string amazonDefId = "";
		public static string dennouDefAccessCode = "";
		public static string rakutenDefAffiliateID = "";
		public static string rakuapiDefAffiliateCode = "";
		public static string kakakuComDefApiCode = "";

		public struct amazonInfo
		{
			public string id;
			public string accessKeyId;
			public string SecretAccessKey;

			/// <summary>
			/// Only id comes from the default; both keys are cleared to empty strings each time.
			/// </summary>
			public void Initialize()
			{
				id = amazonDefId;
				accessKeyId="";
				SecretAccessKey="";
			}
		}

		public struct dennouInfo
		{
			public string accessCode;

			public void Initialize()
			{
				accessCode = dennouDefAccessCode;
			}
		}

		public struct rakutenInfo
		{
			public string affiliateID;

			public void Initialize()
			{
				affiliateID = rakutenDefAffiliateID;
			}
		}

		public struct rakuapiInfo
		{
			public string affiliateCode;

			public void Initialize()
			{
				affiliateCode = rakuapiDefAffiliateCode;
			}
		}

		public struct kakakuComInfo
		{
			public string apiCode;

			public void Initialize()
			{
				apiCode = kakakuComDefApiCode;
			}
		}

		public struct targetItems
		{
			public string imageUrl;
			public string imageUrlLarge;
			public string id;
			public string productName;
			public string price;
			public string newPrice;
            public string usedPrice;
			public string availability;
			public string manufacturer;
			public string link;
			public string detail;
			public string asp;

			/// <summary>
			/// All twelve fields are reset to null rather than empty, so readers of a reset record
			/// must check for null.
			/// </summary>
			public void Initialize()
			{
				imageUrl = null;
				imageUrlLarge = null;
				id = null;
				productName = null;
				price = null;
				newPrice = null;
                usedPrice = null;
				availability = null;
				manufacturer = null;
				link = null;
				detail = null;
				asp = null;
			}
		}

		private static string resXml = "res.xml";
		private static string outXml = "out.xml";
		private static string listXml = "list.xml";
		private static string dennouXsl = "AffiliSearch.tmp.dennou.xsl";
		private static string amazonXsl = "AffiliSearch.tmp.amazon.xsl";
		private static string rakutenXsl = "AffiliSearch.tmp.rakuten.xsl";
		private static string kakakuXsl = "AffiliSearch.tmp.kakaku.xsl";
		/// <summary>
		/// Backslash-joined with a trailing separator so names can be appended directly: a startup
		/// path of C:\App gives C:\App\tmp\.
		/// </summary>
		private static string fPath = System.Windows.Forms.Application.StartupPath + "\\tmp\\";
		private static int maxSelLists = 100;
		/// <summary>
		/// 各サービスの接続先 (App.config の appSettings)。Mono では System.Web を使うと appSettings が
		/// 読めなくなるため、クラスの初期化時に読んでおく。
		/// </summary>
		private static string rakutenUrl = ConfigurationManager.AppSettings["RakutenUrl"];
		/// <summary>
		/// The AppSettings indexer yields null when a key is absent from the config file.
		/// </summary>
		private static string amazonEndpoint = ConfigurationManager.AppSettings["AmazonEndpoint"];
		private static string dennouUrl = ConfigurationManager.AppSettings["DennouUrl"];
		private static string kakakuUrl = ConfigurationManager.AppSettings["KakakuUrl"];

		/// <summary>
		/// DataGridView の CheckBoxColumn をスレッドセーフに再描画するためのデリゲート
		/// </summary>
		private delegate void refreshDataGridViewCheckBoxCallback();

		public struct selListStruct {
			public string id;
			public string productName;
		}

	}
}
