// Stand-in for the real updater: it only leaves a trace that it ran.
using System;
using System.IO;

class IPAVerUp
{
	static void Main()
	{
		string trace = Path.Combine(Environment.GetEnvironmentVariable("USERPROFILE"), "kanjihakase", "IPAVerUp.txt");
		File.WriteAllText(trace, "IPAVerUp ran " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\n");
	}
}
