/*
 * Checks whether the update server answers and fetches text and files from it. The constructor
 * sends an FTP print-working-directory request and sets FtpConn to true only if a response
 * arrives; callers check it and call AtachErr to show the connection-error box. Every other fetch
 * catches all exceptions and returns "" on failure, so callers test for an empty string. Server is
 * static and writable, and other forms build their URLs from it.
 */
using System;
using System.Net;
using System.Text;

namespace KANDIC
{
	// アップデートサーバへの接続Class
	public class FTPAtach
	{
		public bool FtpConn = false;		// サーバが応答したか
		public static string Server = "updates.example";
		private static NetworkCredential Account = new NetworkCredential("FTP_USER_PLACEHOLDER", "FTP_PASSWORD_PLACEHOLDER");

		public FTPAtach()
		{
			try {
				FtpWebRequest req = (FtpWebRequest)WebRequest.Create("ftp://" + Server + "/");
				req.Credentials = Account;
				req.Method = WebRequestMethods.Ftp.PrintWorkingDirectory;
				req.Proxy = null;
				// A 3000 ms timeout makes an unreachable server fail the probe in about three
				// seconds instead of holding up the caller.
				req.Timeout = 3000;
				using (WebResponse res = req.GetResponse()) {
					FtpConn = true;
				}
			}
			catch {
				FtpConn = false;
			}
		}

		public void AtachErr()
		{
			InfoBox clsInfo = new InfoBox("サーバ接続エラー", "アップデートサーバに接続できません。\r\n" +
										"インターネットの接続を確認してください。", "Y", "J");
			clsInfo.ShowDialog();
		}

		// ftp のテキストファイルの中身、失敗は空文字
		public string VerCHK(string url)
		{
			return Fetch(url);
		}

		// url を target に保存して target を返す、失敗は空文字
		public string DownLoad(string url, string target)
		{
			try {
				Client().DownloadFile(url, target);
			}
			catch {
				return "";
			}
			return target;
		}

		// http の応答(日付)、失敗は空文字
		public string GetUrlDate(string url)
		{
			return Fetch(url);
		}

		// 利用の記録、失敗は無視
		public void Counter(string kind, string value)
		{
			Fetch("http://" + Server + "/ipa/counter.php?kind=" + Uri.EscapeDataString(kind) +
						"&value=" + Uri.EscapeDataString(value));
		}

		// url の中身(前後の空白なし)、失敗は空文字
		public static string Fetch(string url)
		{
			try {
				// Trim strips surrounding whitespace and line breaks, so a version file holding
				// "6.1\n" compares equal to "6.1".
				return Client().DownloadString(url).Trim();
			}
			catch {
				return "";
			}
		}

		private static WebClient Client()
		{
			WebClient WebCli = new WebClient();
			WebCli.Credentials = Account;
			WebCli.Proxy = null;
			WebCli.Encoding = Encoding.UTF8;
			return WebCli;
		}
	}
}
