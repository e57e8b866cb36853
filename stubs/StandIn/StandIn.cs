// スタンドイン・サーバー (スタブ): 楽天商品検索 API、Amazon Product Advertising API、電脳卸 DWS、
// 価格.com API の代わりに、standin.config に書いたアドレス (127.0.0.1) で応答する。
// catalog.xml の商品から、キーワード・カテゴリ・並び順・ページを計算して各サービスの形式の XML を返し、
// 商品画像と商品ページも自分で配信する。
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace StandIn
{
    public static class Server
    {
        static HttpListener listener;
        static List<XElement> catalog;

        /// <summary>standin.config の RakutenUrl と同じホスト・ポートで待ち受けを始める</summary>
        public static void Start()
        {
            catalog = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalog.xml")).Root.Elements("product").ToList();
            listener = new HttpListener();
            listener.Prefixes.Add(new Uri(ConfigurationManager.AppSettings["RakutenUrl"]).GetLeftPart(UriPartial.Authority) + "/");
            listener.Start();
            Thread t = new Thread(Loop);
            t.IsBackground = true;
            t.Start();
        }

        public static void Stop()
        {
            listener.Close();
        }

        static void Main()
        {
            Start();
            Console.WriteLine("スタンドイン・サーバー: " + ConfigurationManager.AppSettings["RakutenUrl"]);
            Thread.Sleep(Timeout.Infinite);
        }

        static void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext c;
                try { c = listener.GetContext(); }
                catch (Exception) { return; }
                try { Answer(c); }
                catch (Exception e) { Send(c, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message)); }
            }
        }

        static void Answer(HttpListenerContext c)
        {
            string raw = c.Request.RawUrl;
            int q = raw.IndexOf('?');
            string path = q < 0 ? raw : raw.Substring(0, q);
            NameValueCollection p = Query(q < 0 ? "" : raw.Substring(q + 1));
            string host = "http://" + c.Request.Url.Authority;
            XElement item = path.StartsWith("/item/") ? Product(path.Substring(6)) : null;
            XElement reply;
            if (path.EndsWith("/IchibaItem/Search/20120723"))
                reply = Rakuten(p, host);
            else if (path.EndsWith("/onca/xml"))
                reply = Amazon(p, host);
            else if (path.EndsWith("/ProductSearch.php"))
                reply = Dennou(p, host);
            else if (path.EndsWith("/ItemSearch.aspx"))
                reply = Kakaku(p, host);
            else if (path.StartsWith("/img/"))
            {
                Send(c, 200, "image/jpeg", Image(path.Substring(5)));
                return;
            }
            else if (item != null)
            {
                string html = "<html><body><h1>" + WebUtility.HtmlEncode((string)item.Attribute("name")) + "</h1><p>" + Yen(item) + "</p></body></html>";
                Send(c, 200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(html));
                return;
            }
            else
            {
                Send(c, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                return;
            }
            Send(c, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + reply));
        }

        static void Send(HttpListenerContext c, int status, string type, byte[] body)
        {
            c.Response.StatusCode = status;
            c.Response.ContentType = type;
            c.Response.ContentLength64 = body.Length;
            c.Response.OutputStream.Write(body, 0, body.Length);
            c.Response.Close();
        }

        /// <summary>クエリ文字列を UTF-8 で復号する (同じ名前が複数あればカンマでつなぐ)</summary>
        static NameValueCollection Query(string query)
        {
            NameValueCollection p = new NameValueCollection();
            foreach (string pair in query.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] kv = pair.Split(new char[] { '=' }, 2);
                p.Add(WebUtility.UrlDecode(kv[0]), kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "");
            }
            return p;
        }

        static XElement Product(string id)
        {
            return catalog.FirstOrDefault(x => (string)x.Attribute("id") == id);
        }

        /// <summary>キーワードの語 (半角・全角スペース区切り) をすべて商品名・メーカー・説明に含み、カテゴリに合う商品</summary>
        static List<XElement> Find(string keyword, string categoryAttr, string category)
        {
            string[] words = (keyword ?? "").Split(new char[] { ' ', '\u3000' }, StringSplitOptions.RemoveEmptyEntries);
            return catalog.Where(x =>
            {
                string text = (string)x.Attribute("name") + " " + (string)x.Attribute("maker") + " " + (string)x.Attribute("detail");
                // An empty or all-space keyword matches no product, so a Rakuten request that
                // gives only genreId gets NotFound, whereas the Rakuten Ichiba item search accepts
                // a genre ID without a keyword.
                return words.Length > 0 && words.All(w => text.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0)
                    && (category == null || (string)x.Attribute(categoryAttr) == category);
            }).ToList();
        }

        /// <summary>並び順: price / -price (価格), -date (新しい順), rank (売上げ・人気), name (名前)。その他は検索順のまま</summary>
        static List<XElement> Sort(List<XElement> items, string order)
        {
            switch (order)
            {
                case "price": return items.OrderBy(x => (int)x.Attribute("price")).ToList();
                case "-price": return items.OrderByDescending(x => (int)x.Attribute("price")).ToList();
                case "-date": return items.OrderByDescending(x => (string)x.Attribute("date"), StringComparer.Ordinal).ToList();
                case "rank": return items.OrderBy(x => (int)x.Attribute("rank")).ToList();
                case "name": return items.OrderBy(x => (string)x.Attribute("name"), StringComparer.Ordinal).ToList();
                default: return items;
            }
        }

        static List<XElement> Page(List<XElement> items, int page, int size)
        {
            return items.Skip((Math.Max(page, 1) - 1) * size).Take(size).ToList();
        }

        static int Pages(int count, int size)
        {
            return (count + size - 1) / size;
        }

        static int Int(string s, int def)
        {
            int n;
            return int.TryParse(s, out n) ? n : def;
        }

        static string Yen(XElement x)
        {
            return Yen((int)x.Attribute("price"));
        }

        static string Yen(int price)
        {
            return "￥ " + price.ToString("#,0");
        }

        static string ImageUrl(string host, XElement x, string size)
        {
            return host + "/img/" + (string)x.Attribute("id") + "_" + size + ".jpg";
        }

        static XElement Rakuten(NameValueCollection p, string host)
        {
            // The stub refuses requests without affiliateId, which the Rakuten API treats as
            // optional. For either value it checks only that the value is present, not that it is
            // valid.
            if (string.IsNullOrEmpty(p["applicationId"]) || string.IsNullOrEmpty(p["affiliateId"]))
                return new XElement("root", new XElement("Status", "ClientError"), new XElement("StatusMsg", "applicationId and affiliateId are required"));
            string genre = p["genreId"];
            string order = null;
            switch (p["sort"])
            {
                case "-reviewCount": order = "rank"; break;
                case "+itemPrice": order = "price"; break;
                case "-itemPrice": order = "-price"; break;
                case "-updateTimestamp": order = "-date"; break;
            }
            List<XElement> found = Sort(Find(p["keyword"], "rakuten", genre), order);
            if (found.Count == 0)
                return new XElement("root", new XElement("Status", "NotFound"), new XElement("StatusMsg", "not found"));
            // hits is used as sent, with no upper bound, whereas the Rakuten API accepts hits only
            // from 1 to 30.
            int hits = Int(p["hits"], 30), page = Int(p["page"], 1);
            return new XElement("root",
                new XElement("count", found.Count), new XElement("page", page), new XElement("hits", hits),
                new XElement("pageCount", Pages(found.Count, hits)),
                new XElement("Items", Page(found, page, hits).Select(x => new XElement("Item",
                    new XElement("itemName", (string)x.Attribute("name")),
                    new XElement("itemCode", "standin:" + (string)x.Attribute("id")),
                    new XElement("itemPrice", (int)x.Attribute("price")),
                    new XElement("itemCaption", (string)x.Attribute("detail")),
                    new XElement("itemUrl", host + "/item/" + (string)x.Attribute("id")),
                    new XElement("affiliateUrl", host + "/item/" + (string)x.Attribute("id") + "?aff=" + Uri.EscapeDataString(p["affiliateId"])),
                    new XElement("smallImageUrls", new XElement("imageUrl", ImageUrl(host, x, "s"))),
                    new XElement("mediumImageUrls", new XElement("imageUrl", ImageUrl(host, x, "m"))),
                    new XElement("availability", 1),
                    new XElement("shopName", (string)x.Attribute("maker")),
                    new XElement("genreId", (string)x.Attribute("rakuten"))))));
        }

        static XElement Amazon(NameValueCollection p, string host)
        {
            XNamespace ns = "http://webservices.amazon.com/AWSECommerceService/" + p["Version"];
            Func<string, string, XElement> error = (code, message) => new XElement(ns + "ItemSearchResponse",
                new XElement(ns + "Items", new XElement(ns + "Request", new XElement(ns + "IsValid", "False"),
                    new XElement(ns + "Errors", new XElement(ns + "Error", new XElement(ns + "Code", code), new XElement(ns + "Message", message))))));
            // Only the presence of these three parameters is checked. The signature is never
            // recomputed and the timestamp's age is not tested, whereas the Product Advertising
            // API rejects a request whose signature does not match or whose timestamp has expired.
            if (string.IsNullOrEmpty(p["AWSAccessKeyId"]) || string.IsNullOrEmpty(p["Signature"]) || string.IsNullOrEmpty(p["Timestamp"]))
                return error("AWS.MissingParameters", "Your request is missing required parameters. Required parameters include AWSAccessKeyId, Signature and Timestamp.");
            string index = p["SearchIndex"] == "Blended" ? null : p["SearchIndex"];
            string order = null;
            switch (p["Sort"])
            {
                case "salesrank": order = "rank"; break;
                case "titlerank": order = "name"; break;
                case "pricerank":
                case "price": order = "price"; break;
                case "inverse-pricerank":
                case "-pricerank":
                case "-price": order = "-price"; break;
                case "daterank":
                case "-orig-rel-date":
                case "-release-date": order = "-date"; break;
            }
            List<XElement> found = Sort(Find(p["Keywords"], "amazon", index), order);
            if (found.Count == 0)
                return error("AWS.ECommerceService.NoExactMatches", "We did not find any matches for your request.");
            int page = Int(p["ItemPage"], 1);
            return new XElement(ns + "ItemSearchResponse", new XElement(ns + "Items",
                new XElement(ns + "Request", new XElement(ns + "IsValid", "True")),
                new XElement(ns + "TotalResults", found.Count), new XElement(ns + "TotalPages", Pages(found.Count, 10)),
                Page(found, page, 10).Select(x => new XElement(ns + "Item",
                    new XElement(ns + "ASIN", (string)x.Attribute("id")),
                    new XElement(ns + "DetailPageURL", host + "/item/" + (string)x.Attribute("id") + "?tag=" + Uri.EscapeDataString(p["AssociateTag"])),
                    new XElement(ns + "SmallImage", new XElement(ns + "URL", ImageUrl(host, x, "s"))),
                    new XElement(ns + "MediumImage", new XElement(ns + "URL", ImageUrl(host, x, "m"))),
                    new XElement(ns + "LargeImage", new XElement(ns + "URL", ImageUrl(host, x, "l"))),
                    new XElement(ns + "ItemAttributes",
                        new XElement(ns + "Manufacturer", (string)x.Attribute("maker")),
                        new XElement(ns + "Title", (string)x.Attribute("name")),
                        new XElement(ns + "ListPrice", new XElement(ns + "FormattedPrice", Yen(x)))),
                    new XElement(ns + "OfferSummary",
                        new XElement(ns + "LowestNewPrice", new XElement(ns + "FormattedPrice", Yen((int)x.Attribute("price") * 9 / 10))),
                        new XElement(ns + "LowestUsedPrice", new XElement(ns + "FormattedPrice", Yen((int)x.Attribute("price") * 6 / 10)))),
                    new XElement(ns + "Offers", new XElement(ns + "Offer", new XElement(ns + "OfferListing",
                        new XElement(ns + "Price", new XElement(ns + "FormattedPrice", Yen(x))),
                        new XElement(ns + "Availability", "通常24時間以内に発送")))),
                    new XElement(ns + "EditorialReviews", new XElement(ns + "EditorialReview",
                        new XElement(ns + "Source", "商品の説明"), new XElement(ns + "Content", (string)x.Attribute("detail"))))))));
        }

        static XElement Dennou(NameValueCollection p, string host)
        {
            if (string.IsNullOrEmpty(p["accesskey"]))
                return new XElement("result", new XElement("error", new XElement("code", "100"), new XElement("message", "アクセスキーが指定されていません。")));
            List<XElement> found = Find(p["sword"], null, null);
            int size = Int(p["offset"], 30), page = Int(p["page"], 1);
            return new XElement("result",
                new XElement("totalCount", found.Count), new XElement("totalPages", Pages(found.Count, size)), new XElement("page", page),
                new XElement("products", Page(found, page, size).Select(x => new XElement("product",
                    new XElement("productId", (string)x.Attribute("id")),
                    new XElement("productName", (string)x.Attribute("name")),
                    new XElement("price", Yen(x)),
                    new XElement("imageUrl", ImageUrl(host, x, "m")),
                    new XElement("imageUrlSmall", ImageUrl(host, x, "s")),
                    new XElement("imageUrlLarge", ImageUrl(host, x, "l")),
                    new XElement("maker", (string)x.Attribute("maker")),
                    new XElement("delivery", "3営業日以内に発送"),
                    new XElement("url", host + "/item/" + (string)x.Attribute("id") + "?dws=" + Uri.EscapeDataString(p["accesskey"])),
                    new XElement("description", (string)x.Attribute("detail"))))));
        }

        static XElement Kakaku(NameValueCollection p, string host)
        {
            if (string.IsNullOrEmpty(p["ApiKey"]))
                return new XElement("ErrorInfo", new XElement("Message", "InvalidParameterValue"));
            string group = p["CategoryGroup"] == "ALL" ? null : p["CategoryGroup"];
            string order = null;
            switch (p["SortOrder"])
            {
                case "pricerank": order = "price"; break;
                case "-pricerank": order = "-price"; break;
                case "daterank": order = "-date"; break;
                case "popularityrank": order = "rank"; break;
            }
            List<XElement> found = Sort(Find(p["Keyword"], "kakaku", group), order);
            if (found.Count == 0)
                return new XElement("ErrorInfo", new XElement("Message", "ItemNotFound"));
            return new XElement("ProductInfo", new XElement("NumOfResult", found.Count),
                Page(found, Int(p["PageNum"], 1), 10).Select(x => new XElement("Item",
                    new XElement("ProductID", (string)x.Attribute("id")),
                    new XElement("ProductName", (string)x.Attribute("name")),
                    new XElement("MakerName", (string)x.Attribute("maker")),
                    new XElement("CategoryName", (string)x.Attribute("kakaku")),
                    new XElement("PvRanking", (int)x.Attribute("rank")),
                    new XElement("ImageUrl", ImageUrl(host, x, "m")),
                    new XElement("ItemPageUrl", host + "/item/" + (string)x.Attribute("id")),
                    new XElement("LowestPrice", (int)x.Attribute("price")),
                    new XElement("SaleDate", (string)x.Attribute("date")),
                    new XElement("Comment", (string)x.Attribute("detail")))));
        }

        /// <summary>「商品ID_サイズ.jpg」の画像を商品ごとの色で作る (s: 64, m: 128, l: 300 ピクセル)</summary>
        static byte[] Image(string name)
        {
            string id = Path.GetFileNameWithoutExtension(name);
            int px = id.EndsWith("_s") ? 64 : id.EndsWith("_l") ? 300 : 128;
            int h = id.GetHashCode();
            using (Bitmap bmp = new Bitmap(px, px))
            using (Graphics g = Graphics.FromImage(bmp))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.FromArgb(80 + (h & 0x7f), 80 + ((h >> 8) & 0x7f), 80 + ((h >> 16) & 0x7f)));
                g.DrawString(id, SystemFonts.DefaultFont, Brushes.White, 2, 2);
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
    }
}
