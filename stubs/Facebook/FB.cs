// Stand-in for the Facebook SDK, a sign-in service this program can't reach: a login logs in at once,
// and each request answers its callback, printing what it would send.
using System;
using System.Collections.Generic;

namespace Facebook.Unity {

	public interface IResult { }
	public interface ILoginResult : IResult { }
	public interface IAppRequestResult : IResult { }
	public interface IAppInviteResult : IResult { }

	public delegate void FacebookDelegate<T>(T result) where T : IResult;

	public static class FB {
		class Result : ILoginResult, IAppRequestResult, IAppInviteResult { }

		public static bool IsLoggedIn { get; private set; }

		public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback) {
			IsLoggedIn = true;
			Console.WriteLine("Facebook: logged in");
			callback(new Result());
		}

		public static void LogOut() { IsLoggedIn = false; }

		public static void AppRequest(string message, IEnumerable<string> to, IEnumerable<object> filters, IEnumerable<string> excludeIds, int? maxRecipients, string data, string title, FacebookDelegate<IAppRequestResult> callback) {
			Console.WriteLine("Facebook: app request \"" + message + "\"");
			callback(new Result());
		}

		public static class Mobile {
			public static void AppInvite(Uri appLinkUrl, Uri previewImageUrl, FacebookDelegate<IAppInviteResult> callback) {
				Console.WriteLine("Facebook: app invite " + appLinkUrl);
				callback(new Result());
			}
		}
	}
}
