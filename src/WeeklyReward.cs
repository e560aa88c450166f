/*
 * Runs a daily-reward panel. Init builds a pool of coin sprites and wires the claim and close
 * buttons. Show fills the day toggles, then either offers a claim or starts a one-second
 * countdown. Claim pays the day's amount through a coin-flight animation and restarts a 24-hour
 * countdown, and Close fades the panel out. Init must run before Show or Reward, because the
 * animation uses the pool and arrays it creates. The countdown is driven by InvokeRepeating of
 * SetTimer, and each CancelInvoke here stops every invoke on this component.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using System.Globalization;

public class WeeklyReward : MonoBehaviour
{
		public GameObject[] toggles;
		public CanvasGroup group;
		public RectTransform coinIcon;
		private bool
				isShown;
		/// <summary>
		/// The coin pool and the per-coin arrays below all hold cointCount entries, are allocated
		/// in Init and are indexed together in GiftAnimation.
		/// </summary>
		private RectTransform[] coins;
		private Vector2[] coinPositions;
		private float[]
				coinTimers;
		private float[] coinSpeeds;
		public AnimationCurve coinCurve;
		public Text message;
		private bool closing;
		/// <summary>
		/// True while today's reward can be claimed; when it is false, Claim only logs.
		/// </summary>
		private bool readyToReward;
		public GameObject claimButton;
		public GameObject closeButton;
		private int day;
		public Text levelText;
		public Text coinTextRB;
		public Text mins;
		public Text secs;
		public Text hours;
		public GameObject timers;
		/// <summary>
		/// The last toggle that Show marked as reached, which is the current day's toggle; Claim
		/// shows its check again.
		/// </summary>
		private GameObject currentToggle;
private int cointCount = 10;
    private TimeSpan timer;
    private void SetTimer()
    {
        // TimeSpan components turn negative once the span passes zero, so the tick after 00:00:00
        // sees Seconds = -1 and reopens the panel as claimable. Show with claimable true starts no
        // new repeat, and CancelInvoke then stops the running one.
        if (timer.Seconds < 0) {
				Show (day, true, new TimeSpan (24, 0, 0));
            CancelInvoke();
            return;
        }
        mins.text = timer.Minutes.ToString("00");
        hours.text = timer.Hours.ToString("00");
        secs.text = timer.Seconds.ToString("00");
        timer = timer.Subtract(new TimeSpan(0, 0, 0, 1));
    }

		public void Init ()
		{
			coins = new RectTransform[cointCount];
				for (int i = 0; i < cointCount; i++) {
						coins [i] = Instantiate (coinIcon);
						coins [i].gameObject.SetActive (false);
						coins [i].SetParent (transform);
				}

				coinPositions = new Vector2[cointCount];
				coinTimers = new float[cointCount];
				coinSpeeds = new float[cointCount];
				claimButton.GetComponent<Button>().onClick.AddListener(Claim);
				closeButton.GetComponent<Button>().onClick.AddListener(Close);
				gameObject.SetActive(false);
		}

		public void Show (int days, bool claimable, TimeSpan timeTillNext)
		{
			timers.SetActive (!claimable);
			timer = timeTillNext;
			levelText.text = Game.userData.endlessMode? Local.Localize ("BEST")+" "+ Game.userData.highscore.ToString(): Local.Localize ("LEVEL")+" "+Game.userData.currentLevel.ToString();
			coinTextRB.text = Game.userData.coins.ToString();
			readyToReward = claimable;
        gameObject.SetActive(true);
			// Ticks at once and then every second, so the countdown is visible immediately.
			if(!readyToReward)
				InvokeRepeating("SetTimer", 0f, 1f);
				// The toggle window starts at day min(days, 4). For example, with days = 6 and
				// four toggles, the labels read DAY 4 to DAY 7; days 4, 5 and 6 are marked reached
				// (pink, checked) and day 7 stays blue.
				int firstday = days < 4 ? days : 4;
				day = days;
				for (int i = 0; i < toggles.Length; i++) {
						GameObject toggle = toggles [i];
						Transform check = toggle.transform.FindChild ("check");
						Text dayT = toggle.transform.FindChild ("dayText").GetComponent<Text> ();
						Text coinT = toggle.transform.FindChild ("coinText").GetComponent<Text> ();
						dayT.text = "DAY " + (firstday + i);
						bool enable = firstday + i < days + 1;
						coinT.text = GetRewardAmount (firstday + i).ToString ();
						toggle.transform.FindChild ("blue").gameObject.SetActive(!enable);
						toggle.transform.FindChild ("pink").gameObject.SetActive (enable);
						if (enable)
							currentToggle = toggle;
						check.gameObject.SetActive (enable);
				}

				// While a claim is pending, the current day's check stays hidden until Claim sets
				// it.
				if(readyToReward && currentToggle)
					currentToggle.transform.FindChild ("check").gameObject.SetActive(false);
        StartCoroutine (Showing (days));
				claimButton.SetActive (readyToReward);
				closeButton.SetActive (!readyToReward);
		}

		public void Claim ()
		{
			if (readyToReward) {
				Game.sound.Play(Game.sound.coin1);
					Reward (GetRewardAmount (day));
					readyToReward = false;
					claimButton.SetActive (false);
					closeButton.SetActive(true);
					// Shows the full 24 hours now and starts repeating one second later, so the
					// first second is not counted twice.
					timer = new TimeSpan (24, 0, 0);
					SetTimer();
					currentToggle.transform.FindChild ("check").gameObject.SetActive(true);
					InvokeRepeating("SetTimer", 1f, 1f);
					timers.SetActive(true);
				}
				// Logged on every press, whether or not a reward was paid.
				FirebaseAnalyticsImpl.SharedInstance().LogEvent(Firebase.Analytics.FirebaseAnalytics.EventJoinGroup, Firebase.Analytics.FirebaseAnalytics.ParameterGroupId, "Claim");
		}

		private int GetRewardAmount (int day)
		{
				// Days 1 to 7 map to rising amounts; any other day, such as 0 or 8, pays 20.
				switch (day) {
				case 1:
						return 20;
				case 2:
						return 40;
				case 3:
						return 60;
				case 4:
						return 80;
				case 5:
						return 100;
				case 6:
						return 120;
				case 7:
						return 200;
				}
				return 20;
		}

		private IEnumerator Showing (int days)
		{
				group.alpha = 0;
				yield return new WaitForSeconds (0.5f);
				int to = 1;
				// Moves alpha at 2 units per second, so the fade takes about half a second;
				// MoveTowards lands exactly on the target, which lets the equality test end the
				// loop.
				while (group.alpha != to) {
						group.alpha = Mathf.MoveTowards (group.alpha, to, Time.deltaTime * 2);
						yield return null;
				}
				yield return new WaitForSeconds(0.5f);
		}

		private IEnumerator Closing()
		{
				while (group.alpha != 0) {
						group.alpha = Mathf.MoveTowards (group.alpha, 0, Time.deltaTime * 2);
						yield return null;
				}
        CancelInvoke();
        closing = false;
        gameObject.SetActive(false);
		}

		public void Close ()
		{
        // Ignores further presses while a fade-out is already running.
        if (closing)
            return;
				closing = true;
        StartCoroutine(Closing());
		}

		public void Reward (int amount)
		{
				StartCoroutine (GiftAnimation (amount));
		}

		private IEnumerator GiftAnimation (int total = 100)
		{
        Game.sound.Play(Game.sound.coinAnimation);
        yield return null;	
				// This stores local time as a string, in the invariant culture that Game reads it in.
				Game.userData.lastTimeGiftWasRecieved = DateTime.Now.ToString (CultureInfo.InvariantCulture);
				Vector3 coinStartPoint = transform.position;
				Vector3 coinEndPoint = coinIcon.position;



				for (int i = 0; i < cointCount; i++) {
						// Each coin gets a scatter target offset from the panel position, and an
						// integer speed from Random.Range(int, int), which gives 8 to 11.
						coinPositions [i] = coinStartPoint + (Vector3)HandyUtilities.Geometry.RandomVector2 (10, 100);
						coinTimers [i] = 0;
						coinSpeeds [i] = UnityEngine.Random.Range (8, 12);
				}

				foreach (var coin in coins) {
						coin.gameObject.SetActive (true);
						coin.position = coinStartPoint;
				}

				// Scatter phase: t rises by 3 per second, about a third of a second in all, and
				// each frame lerps from the current position, so the coins ease toward their
				// targets.
				float t = 0; 
				while (t < 1) {
						t += Time.deltaTime * 3;
						for (int i = 0; i < cointCount; i++) {
								RectTransform coin = coins [i];
								Vector3 targetPosition = coinPositions [i];
								coin.position = Vector3.Lerp (coin.position, targetPosition, t);
						}
						yield return null;
				}

				// Coins fly to the icon one after another; each takes about 1/speed seconds,
				// roughly 0.09 to 0.125 s.
				for (int i = 0; i < cointCount; i++) {
						RectTransform coin = coins [i];
						while (coinTimers [i] < 1) {
								coinTimers [i] += Time.deltaTime * coinSpeeds [i];
								float curveValue = coinCurve.Evaluate (coinTimers [i]);
								coin.position = Vector3.Lerp (coin.position, coinEndPoint, curveValue);
								yield return null;
						}

						coin.gameObject.SetActive (false);
						// Credits an equal integer share per coin: a reward of 200 pays 200 / 10 =
						// 20 per coin. Every amount from GetRewardAmount is a multiple of 10, so
						// the shares add up exactly.
						Game.coins += total / cointCount;
						coinTextRB.text = Game.coins.ToString ();
						yield return null;
				}
				// Saved once, after the last coin lands.
				Game.SaveGame ();
		}
}
