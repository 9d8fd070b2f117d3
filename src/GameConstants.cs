/*
 * Holds compile-time constants: in-app purchase product IDs, five coin pack sizes, social reward
 * amounts, store and share links, a server base address and share-feed text. Because they are
 * const, callers compile the values in, so changing one means rebuilding the code that reads it.
 */
using UnityEngine;

public static class GameConstants{

	public const string IAP_PACKOFCOINS_A = "tinycoinspack";
	public const string IAP_PACKOFCOINS_B = "smallcoinspack";
	public const string IAP_PACKOFCOINS_C = "normalcoinspack";
	public const string IAP_PACKOFCOINS_D = "largecoinspack";
	/// <summary>
	/// Unlike A to D, this is the platform's reserved test product ID rather than a real store
	/// item.
	/// </summary>
	public const string IAP_PACKOFCOINS_E = "android.test.purchased";

	/// <summary>
	/// Pack sizes rise with the suffix letter, from 1000 for A to 12000 for E; nothing in this
	/// class ties them to the product IDs above.
	/// </summary>
	public const int CoinPack_A = 1000;
	public const int CoinPack_B = 6000;
	public const int CoinPack_C = 8000;
	public const int CoinPack_D = 10000;
	public const int CoinPack_E = 12000;

	/// <summary>
	/// A like is worth ten times an invite (1000 against 100).
	/// </summary>
	public const int inviteReward_FB = 100;
	public const int likeReward_FB = 1000;

	/// <summary>
	/// The base address ends in a slash, so a relative path can be appended directly.
	/// </summary>
	public const string serverAddress = "http://203.0.113.10:3000/";

	/// <summary>
	/// market: links open the device's store app instead of a browser.
	/// </summary>
	public const string More_APP_Link = "market://search?q=pub:BrineDor";
	public const string Rate_APP_Link = "market://details?id=com.offroadbike.legends";
	public const string FB_Like_Link = "https://www.facebook.com/Example-Game-Page/?fref=ts";
	public const string FB_SHARE_TEXT = "OffRoad Bike Legends";

	/// <summary>
	/// Fixed as a literal, whatever platform the build actually runs on.
	/// </summary>
	public const string devicetype = "Android";

	// Feed of facebook
	public const string shareLink = "https://developers.facebook.com/";
	public const string shareTitle = "Link Title";
	public const string shareDescription = "Link Description";
	public const string shareImage = "http://i.imgur.com/j4M7vCO.jpg";

	public const string feedTo = "";
	public const string feedLink = "https://play.google.com/store/apps/details?id=com.offroadbike.legends";
	public const string feedTitle = "Off Road Bike Race";
	public const string feedCaption = "Off Road Bike Race is a finite bike racing game ";
	public const string feedDescription = "Offroad Bike legends is an action packed & exciting motorbike game where you get to ride super cool motocross bikes. Drive a motorbike on offroad and up to giant mountains and make your way more exciting.";
	public const string feedImage = "";
	public const string feedMediaSource = "";
}
