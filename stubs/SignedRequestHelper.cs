// スタブ: Amazon Product Advertising API の署名付きリクエスト作成クラスの代替実装。
// 本体に同梱されていない公開サンプルの代わりに、API の文書どおり HMAC-SHA256 で署名した URL を作成する。
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace AmazonProductAdvtApi
{
    public class SignedRequestHelper
    {
        private string accessKeyId;
        private string endpoint;
        private HMACSHA256 signer;

        public SignedRequestHelper(string accessKeyId, string secretKey, string endpoint)
        {
            this.accessKeyId = accessKeyId;
            this.endpoint = endpoint.ToLowerInvariant();
            signer = new HMACSHA256(Encoding.UTF8.GetBytes(secretKey));
        }

        /// <summary>
        /// 「名前=値&...」形式のクエリに AWSAccessKeyId と Timestamp を加えて署名し、要求 URL を返す
        /// </summary>
        public string Sign(string query)
        {
            SortedDictionary<string, string> param = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (string pair in query.Split('&'))
            {
                if (pair.Length == 0)
                    continue;
                int eq = pair.IndexOf('=');
                string name = Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq));
                param[name] = eq < 0 ? "" : Uri.UnescapeDataString(pair.Substring(eq + 1).Replace("+", " "));
            }
            param["AWSAccessKeyId"] = accessKeyId;
            param["Timestamp"] = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'");

            List<string> pairs = new List<string>();
            foreach (KeyValuePair<string, string> p in param)
                pairs.Add(PercentEncode(p.Key) + "=" + PercentEncode(p.Value));
            string canonical = string.Join("&", pairs.ToArray());

            string toSign = "GET\n" + endpoint + "\n/onca/xml\n" + canonical;
            string signature = Convert.ToBase64String(signer.ComputeHash(Encoding.UTF8.GetBytes(toSign)));

            return "http://" + endpoint + "/onca/xml?" + canonical + "&Signature=" + PercentEncode(signature);
        }

        /// <summary>
        /// RFC 3986 のパーセントエンコード（非予約文字以外を UTF-8 の %XX にする）
        /// </summary>
        private static string PercentEncode(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(s))
            {
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '~')
                    sb.Append(c);
                else
                    sb.Append('%').Append(b.ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
