using UnityEngine;
using System;
using System.Collections.Generic;
using Facebook.Unity;

public class FaceBookAPI : MonoBehaviour {

	public static FaceBookAPI fbmanager;

	void Awake()
	{
		fbmanager = this;
	}

	/// <summary>
	/// Logs in to Facebook, then calls onLoggedIn once the login holds.
	/// </summary>
	public void OnFBLogin(Action onLoggedIn)
	{
		FB.LogInWithReadPermissions(new List<string> { "public_profile" }, result => {
			if (FB.IsLoggedIn)
				onLoggedIn();
		});
	}
}
