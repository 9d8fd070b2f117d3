// Stand-in for Prime31's Android toasts and local notifications, a device this program doesn't have:
// it prints the toasts and keeps the pending notifications by request id.
using System;
using System.Collections.Generic;

namespace Prime31 {

	public static class EtceteraAndroid {
		static readonly Dictionary<int, string> pending = new Dictionary<int, string>();

		public static void showToast(string text, bool useShortDuration) { Console.WriteLine("Toast: " + text); }

		public static void scheduleNotification(long secondsFromNow, string title, string subtitle, string tickerText, string extraData, int requestCode) {
			pending[requestCode] = title;
			Console.WriteLine("Notification " + requestCode + " in " + secondsFromNow + " s: " + title + " (" + pending.Count + " pending)");
		}

		public static void cancelNotification(int requestCode) {
			pending.Remove(requestCode);
			Console.WriteLine("Notification " + requestCode + " cancelled (" + pending.Count + " pending)");
		}
	}
}
