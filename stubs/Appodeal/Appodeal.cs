// Stand-in for the Appodeal ad service, which this program can't reach: a cache loads at once, and a
// loaded ad that is shown plays through at once. Clicks on ads come from the player, not from here.
using System.Collections.Generic;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Common {

	public interface IRewardedVideoAdListener {
		void onRewardedVideoLoaded();
		void onRewardedVideoFailedToLoad();
		void onRewardedVideoShown();
		void onRewardedVideoClosed();
		void onRewardedVideoFinished(int amount, string name);
	}

	public interface IInterstitialAdListener {
		void onInterstitialLoaded();
		void onInterstitialFailedToLoad();
		void onInterstitialShown();
		void onInterstitialClosed();
		void onInterstitialClicked();
	}

	public interface IBannerAdListener {
		void onBannerLoaded();
		void onBannerFailedToLoad();
		void onBannerShown();
		void onBannerClicked();
	}
}

namespace AppodealAds.Unity.Api {

	public static class Appodeal {
		public const int INTERSTITIAL = 1;
		public const int BANNER = 2;
		public const int BANNER_TOP = 4;
		public const int REWARDED_VIDEO = 8;

		static readonly HashSet<int> loaded = new HashSet<int>();
		static IRewardedVideoAdListener videoListener;
		static IInterstitialAdListener interstitialListener;
		static IBannerAdListener bannerListener;

		public static void initialize(string appKey, int adTypes) { }
		// Nothing loads by itself here, so turning auto caching off changes nothing.
		public static void setAutoCache(int adTypes, bool autoCache) { }
		public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener) { videoListener = listener; }
		public static void setInterstitialCallbacks(IInterstitialAdListener listener) { interstitialListener = listener; }
		public static void setBannerCallbacks(IBannerAdListener listener) { bannerListener = listener; }

		public static bool isLoaded(int adType) { return loaded.Contains(adType); }

		public static void cache(int adType) {
			loaded.Add(adType);
			if (adType == REWARDED_VIDEO)
				videoListener.onRewardedVideoLoaded();
			else if (adType == INTERSTITIAL)
				interstitialListener.onInterstitialLoaded();
			else
				bannerListener.onBannerLoaded();
		}

		// A shown ad is used up; BANNER_TOP shows the loaded banner at the top.
		public static bool show(int adType) {
			if (!loaded.Remove(adType == BANNER_TOP ? BANNER : adType))
				return false;
			if (adType == REWARDED_VIDEO) {
				videoListener.onRewardedVideoShown();
				videoListener.onRewardedVideoFinished(1, "revive");
				videoListener.onRewardedVideoClosed();
			} else if (adType == INTERSTITIAL) {
				interstitialListener.onInterstitialShown();
				interstitialListener.onInterstitialClosed();
			} else {
				bannerListener.onBannerShown();
			}
			return true;
		}
	}
}
