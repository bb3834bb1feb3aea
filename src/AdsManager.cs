/*
 * Gates interstitial and rewarded-video requests and turns the ad SDK's start, close and click
 * events into tracking calls. Each Show method stores the ad type and a close callback in static
 * fields. It then checks connectivity, plus a cooldown for interstitials, and either starts the ad
 * or tracks a failure. The handlers subscribed in Awake read those statics, so a request must come
 * before its events, and a newer request overwrites them. The literal action codes given to
 * TrackADS (1 start, 2 finish, 3 fail, 4 click) match the values of EActionType.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class AdsManager : MonoBehaviour
{
	/// <summary>
	/// Returns true only when the SDK reports an interstitial ready. On any refusal it returns
	/// false and onInsertClose is not called, though the type and callback are already stored.
	/// </summary>
	public static bool ShowInterstitialAds(AdsManager.EInserType type, Action onInsertClose = null)
	{
		AdsManager.m_InsertType = type;
		AdsManager.InsertCloseHandle = onInsertClose;
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			Debug.Log("网络不畅");
			RenveVanHelper.TrackADS(false, "interstitial", 3, (int)AdsManager.m_InsertType, RenveVanHelper.ADS_FAILED.NetworkNotReachable);
		}
		else if ((DateTime.Now - AdsManager.lastShowAdsTime).TotalSeconds < AdsManager.ADS_CD_INSERT)
		{
			// Reached when fewer than ADS_CD_INSERT seconds have passed since lastShowAdsTime,
			// which start and close both refresh. For example, if the last ad closed 10 s ago, 10
			// < 15 and the request is refused.
			Debug.Log("播放广告过于频繁");
			RenveVanHelper.TrackADS(false, "interstitial", 3, (int)AdsManager.m_InsertType, RenveVanHelper.ADS_FAILED.Cooldown);
		}
		else
		{
			if (WJUtils.IsInterstitialReady())
			{
				Debug.Log("播放插屏广告");
				Common.ShowInterstitial();
				return true;
			}
			Debug.Log("不播放视频");
			RenveVanHelper.TrackADS(false, "interstitial", 3, (int)AdsManager.m_InsertType, RenveVanHelper.ADS_FAILED.NotReady);
		}
		return false;
	}

	/// <summary>
	/// No cooldown applies here. The enum name, for example "ClickCollectButton", is passed as the
	/// SDK key. onRewardClose receives its result only later, from OnRewardAdsClose; a false return
	/// means it is not invoked here.
	/// </summary>
	public static bool ShowRewardAds(AdsManager.ERewardVideoType type, Action<bool> onRewardClose)
	{
		AdsManager.m_RewardVideoType = type;
		AdsManager.RewardCloseHandle = onRewardClose;
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			RenveVanHelper.TrackADS(true, "rewardedVideo", 3, (int)AdsManager.m_RewardVideoType, RenveVanHelper.ADS_FAILED.NetworkNotReachable);
		}
		else
		{
			if (WJUtils.IsGetFreeRewardVideoReady(false, string.Empty))
			{
				WJUtils.PlayGetFreeRewardVideo(type.ToString(), true);
				return true;
			}
			RenveVanHelper.TrackADS(true, "rewardedVideo", 3, (int)AdsManager.m_RewardVideoType, RenveVanHelper.ADS_FAILED.NotReady);
		}
		return false;
	}

	public static bool IsPlayingInterstitialVideo { get; private set; }

	public static bool IsPlayingFreeRewardVideo { get; private set; }

	/// <summary>
	/// Each instance adds its own handlers, and those handlers touch only static state and
	/// Time.timeScale.
	/// </summary>
	private void Awake()
	{
		WJUtils.onInterstitialStart += this.OnInserAdsStart;
		WJUtils.onInterstitialStop += this.OnInserAdsClose;
		WJUtils.OnGetFreeRewardVideoStart += this.OnRewardAdsStart;
		WJUtils.OnGetFreeRewardVideoClose += this.OnRewardAdsClose;
		WJUtils.onAdsClick += this.OnAdsClick;
	}

	private void OnInserAdsStart()
	{
		// Pauses scaled time while the interstitial shows; closing sets it to 1, not to any
		// earlier value.
		Time.timeScale = 0f;
		AdsManager.lastShowAdsTime = DateTime.Now;
		RenveVanHelper.TrackADS(false, "interstitial", 1, (int)AdsManager.m_InsertType, RenveVanHelper.ADS_FAILED.None);
		AdsManager.IsPlayingInterstitialVideo = true;
	}

	private void OnInserAdsClose()
	{
		Time.timeScale = 1f;
		RenveVanHelper.TrackADS(false, "interstitial", 2, (int)AdsManager.m_InsertType, RenveVanHelper.ADS_FAILED.None);
		if (AdsManager.InsertCloseHandle != null)
		{
			AdsManager.InsertCloseHandle();
		}
		// Cleared after use, so a later interstitial close cannot run this caller's callback
		// again.
		AdsManager.InsertCloseHandle = null;
		AdsManager.lastShowAdsTime = DateTime.Now;
		AdsManager.IsPlayingInterstitialVideo = false;
	}

	private void OnRewardAdsStart(string getFreeLockKey, int rewarded)
	{
		RenveVanHelper.startAdsTime = DateTime.Now;
		RenveVanHelper.TrackADS(true, "rewardedVideo", 1, (int)AdsManager.m_RewardVideoType, RenveVanHelper.ADS_FAILED.None);
		AdsManager.IsPlayingFreeRewardVideo = true;
	}

	private void OnRewardAdsClose(string getFreeLockKey, int rewarded)
	{
		RenveVanHelper.endAdsTime = DateTime.Now;
		// Success is judged by the SDK's unlock state for the key, not by the rewarded argument.
		// An early close is tracked as UserCancel and passes false.
		bool isUnlocked = WJUtils.IsGetFreeUnlocked(getFreeLockKey);
		if (isUnlocked)
		{
			RenveVanHelper.TrackADS(true, "rewardedVideo", 2, (int)AdsManager.m_RewardVideoType, RenveVanHelper.ADS_FAILED.None);
		}
		else
		{
			RenveVanHelper.TrackADS(true, "rewardedVideo", 3, (int)AdsManager.m_RewardVideoType, RenveVanHelper.ADS_FAILED.UserCancel);
		}
		if (AdsManager.RewardCloseHandle != null)
		{
			AdsManager.RewardCloseHandle(isUnlocked);
		}
		AdsManager.RewardCloseHandle = null;
		AdsManager.IsPlayingFreeRewardVideo = false;
	}

	private void OnAdsClick(int action)
	{
		Debug.Log("Click Ad call back, action = " + action + "Level = " + RenveVanHelper.Level);
		// Action 1 is tracked as a banner with type 1; values other than 1 to 3 are only logged.
		if (action == 1)
		{
			RenveVanHelper.TrackADS(true, "banner", 4, 1, RenveVanHelper.ADS_FAILED.None);
		}
		else if (action == 2)
		{
			RenveVanHelper.TrackADS(false, "interstitial", 4, (int)AdsManager.m_InsertType, RenveVanHelper.ADS_FAILED.None);
		}
		else if (action == 3)
		{
			RenveVanHelper.TrackADS(true, "rewardedVideo", 4, (int)AdsManager.m_RewardVideoType, RenveVanHelper.ADS_FAILED.None);
		}
	}

	/// <summary>
	/// Initialised when the type is first set up, so interstitials are refused for 15 seconds after
	/// that.
	/// </summary>
	public static DateTime lastShowAdsTime = DateTime.Now;

	private static float ADS_CD_INSERT = 15f;

	private static AdsManager.EInserType m_InsertType;

	private static Action InsertCloseHandle;

	private static AdsManager.ERewardVideoType m_RewardVideoType;

	private static Action<bool> RewardCloseHandle;

	public enum EActionType
	{
		Play = 1,
		Finish,
		Fail,
		Click
	}

	public enum EInserType
	{
		LevelSuccess = 1,
		ResetButton,
		FromBack
	}

	public enum ERewardVideoType
	{
		ClickCollectButton = 1
	}
}
