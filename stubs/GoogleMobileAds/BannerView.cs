// Stand-in for the Google Mobile Ads plug-in: BannerView, AdSize, AdPosition, AdRequest (no network; a banner keeps its shown/hidden state).
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public enum AdPosition { Top }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class BannerView
	{
		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<EventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		// True while the banner is on screen: a loaded banner shows itself until hidden.
		public bool isShown { get; private set; }

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		// The ad arrives on a later frame, as from the network: the banner shows and AdLoaded is raised.
		public void LoadAd(AdRequest request)
		{
			GameObject go = new GameObject("BannerViewLoad");
			UnityEngine.Object.DontDestroyOnLoad(go);
			go.AddComponent<AdArrival>().banner = this;
		}

		public void Show()
		{
			isShown = true;
		}

		public void Hide()
		{
			isShown = false;
		}

		internal void Loaded()
		{
			isShown = true;
			if (AdLoaded != null) AdLoaded(this, EventArgs.Empty);
		}
	}

	class AdArrival : MonoBehaviour
	{
		internal BannerView banner;

		void Update()
		{
			Destroy(gameObject);
			if (banner != null) banner.Loaded();
			banner = null;
		}
	}
}
