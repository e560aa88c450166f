/*
 * Hides itself once the save records a Facebook like; otherwise a press opens the page through
 * Game and, half a second later, shows a thank-you dialog, grants the reward coins, records the
 * like and saves.
 */
using UnityEngine;
using UnityEngine.UI;

public class FBLikeButton : MonoBehaviour
{
   [SerializeField]
   private Button clickButton;

   [SerializeField]
   private int reward = 100;

   [SerializeField]
   private string rewardMessasge= "Thank you";

   private void Awake()
   {
      // The listener is attached to the Button on this same GameObject.
      GetComponent<Button>().onClick.AddListener(OnPress);

      if (Game.userData.likedOnFacebook)
         this.gameObject.SetActive(false);
   }

   private void OnPress()
   {
      Game.instance.OpenFacebook();
      // Invoke runs on scaled time, so the reward waits while Time.timeScale is 0.
      Invoke("Reward", 0.5f);
   }

   private void Reward()
   {
      DynamicUI.DUIDialog.instance.Open(Local.Localize(rewardMessasge));
      // The Game.coins setter also refreshes the on-screen coin labels.
      Game.coins += reward;
      Game.userData.likedOnFacebook = true;
      Game.SaveGame();

      this.gameObject.SetActive(false);
   }
}
