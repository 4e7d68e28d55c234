/*
 * Returns the hardware address of the first listed interface that is up and not loopback, as the
 * hex digits PhysicalAddress.ToString gives, or "" when none qualifies.
 */
using System;
using System.Net.NetworkInformation;

namespace KANDIC
{
	// 端末のMACアドレスを取得するClass
	public class NodeResponce
	{
		// 稼働中でループバックでない最初のインターフェース、なければ空文字
		public string Macadr()
		{
			foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces()) {
				if (nic.OperationalStatus == OperationalStatus.Up &&
					nic.NetworkInterfaceType != NetworkInterfaceType.Loopback) {
					return nic.GetPhysicalAddress().ToString();
				}
			}
			return "";
		}
	}
}
