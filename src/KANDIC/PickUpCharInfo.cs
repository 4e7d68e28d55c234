/*
 * Looks up the first character of a string, together with any variation selector after it, in the
 * given kanji table, then looks up its radical in busyu and fills the public fields. Every field
 * stays "" when the input is empty or no row matches both UCS and IVS, so callers test rtnChar.
 */
using System;
using System.Data.SQLite;

namespace KANDIC
{
	// 選択された漢字の情報を取得するClass
	public class PickUpCharInfo
	{
		public string rtnChar = "";		// 見つかった漢字(異体字セレクタ付き)
		public string YomiGana = "";
		public string Sokaku = "";
		public string BusyuSokaku = "";
		public string BusyuYomi = "";
		public string BUSYUIMG = "";	// 部首の字
		public string UNICODE = "";
		public string IVSCODE = "";
		public string GAIJI = "";

		public PickUpCharInfo(string chars, string table)
		{
			if (chars == "") {
				return;
			}
			// 先頭の漢字と、続いていれば異体字セレクタ
			int len = Char.IsSurrogatePair(chars, 0) ? 2 : 1;
			string kanji = chars.Substring(0, len);
			string ivs = "";
			if (chars.Length >= len + 2 && Char.IsSurrogatePair(chars, len)) {
				int sel = Char.ConvertToUtf32(chars, len);
				if (sel >= 0xE0100 && sel <= 0xE01EF) {
					ivs = sel.ToString("X");
					kanji = chars.Substring(0, len + 2);
				}
			}
			string ucs = "U+" + Char.ConvertToUtf32(chars, 0).ToString("X4");
			string busyu = "";

			SqliteDBInfo SqDb = new SqliteDBInfo();
			using (SQLiteConnection Conn = new SQLiteConnection()) {
				Conn.ConnectionString = SqDb.DataSource;
				Conn.SetPassword(SqDb.DsPasswd);
				Conn.Open();

				using (SQLiteCommand Command = Conn.CreateCommand()) {
					Command.CommandText = "select * from " + table + " where UCS = @ucs and IVS = @ivs";
					Command.Parameters.AddWithValue("@ucs", ucs);
					Command.Parameters.AddWithValue("@ivs", ivs);
					using (SQLiteDataReader reader = Command.ExecuteReader()) {
						if (!reader.Read()) {
							return;
						}
						rtnChar = kanji;
						UNICODE = ucs;
						IVSCODE = ivs;
						YomiGana = reader["YOMI"].ToString();
						Sokaku = reader["SOKAKU"].ToString();
						GAIJI = reader["GAIJI"].ToString();
						busyu = reader["BUSYU"].ToString();
					}
				}

				using (SQLiteCommand Command = Conn.CreateCommand()) {
					Command.CommandText = "select * from busyu where BUSYU = @busyu";
					Command.Parameters.AddWithValue("@busyu", busyu);
					using (SQLiteDataReader reader = Command.ExecuteReader()) {
						if (reader.Read()) {
							BusyuSokaku = reader["SOKAKU"].ToString();
							BusyuYomi = reader["YOMI"].ToString();
							// UCS holds a "U+" code: the prefix is dropped, the rest is parsed as
							// hex and turned back into the radical's character.
							BUSYUIMG = Char.ConvertFromUtf32(Convert.ToInt32(reader["UCS"].ToString().Substring(2), 16));
						}
					}
				}
			}
		}
	}
}
