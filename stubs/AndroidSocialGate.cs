// Stand-in for the phone's share sheet, which is not rebuilt: the message is printed.
using System;

public static class AndroidSocialGate
{
	public static void StartShareIntent(string caption, string message, string subject)
	{
		Console.WriteLine("Share " + message);
	}
}
