/*
 * Keeps HKCU\Software\KANDIC open from construction until Close, for string reads and flushed
 * writes. Status is read before CreateSubKey makes the key exist, so it tells whether settings
 * were there before this instance.
 */
using System;
using Microsoft.Win32;

namespace KANDIC
{
	// レジストリ (HKCU\Software\KANDIC) の設定を読み書きするClass
	public class Register
	{
		public bool Status = false;		// 作成時にキーがあったか
		private RegistryKey RegKey = null;

		public Register()
		{
			using (RegistryKey chk = Registry.CurrentUser.OpenSubKey(@"Software\KANDIC")) {
				Status = (chk != null);
			}
			RegKey = Registry.CurrentUser.CreateSubKey(@"Software\KANDIC");
		}

		// 未設定なら空文字
		public string strGet(string name)
		{
			object val = RegKey.GetValue(name);
			return (val == null) ? "" : val.ToString();
		}

		// 書けなければ false
		public bool strSet(string name, string value)
		{
			try {
				RegKey.SetValue(name, value);
				RegKey.Flush();
			}
			catch {
				return false;
			}
			return true;
		}

		public void Close()
		{
			RegKey.Close();
		}
	}
}
