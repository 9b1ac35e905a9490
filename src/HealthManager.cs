using UnityEngine;
using UnityEngine.UI;

public class HealthManager : MonoBehaviour {
	private float lostHealth;
	public Text healthText;
	public Image healthBar;		//Reference to the image component in the health bar which should be scaled
	private float health=50;	//Counter to hold the morale or health of the car

	/*
	 When the game begins store the current level so it can be restarted
	 */
	void Start () {
		// Saved and flushed at once so the game-over scene can reload this level.
		PlayerPrefs.SetString ("Restart", Application.loadedLevelName);
		PlayerPrefs.Save ();
		UpdatePercentageOfHealth ();

	}
	
	/*Perform constant checks to understand when the player should
	 * be sent to the game over screen
	 */
	void Update () {
		if (health <= 0f)
			Application.LoadLevel ("GameOver");

	}

	/*When there is a collision of any kind update the health meter
	 * and see if the game should switch to the game over screen
	 */
	void OnCollisionEnter(Collision C){

		// Only impacts faster than 1 unit per second count, so gentle contact leaves health
		// unchanged.
		if (C.relativeVelocity.magnitude > 1f) {
			Handheld.Vibrate();
			// Starting from 50, ten qualifying hits bring health to 0.
			health-= 5;
			Debug.Log("HeathManager->"+health);
			UpdatePercentageOfHealth();
			ScaleBar();
			if (health <= 0) {
				// The game-over scene can read this key to tell a failed run.
				PlayerPrefs.SetString("GameOver","failed");
				PlayerPrefs.Save ();
				Application.LoadLevel ("GameOver");
				health=0;
			}
		}

	}

	/* Function to decrease the scale or width of the health meter
	 * so that it can express the state of the player
	 */
	void ScaleBar(){
		if (healthBar != null) {
			lostHealth = 50 - health;
			Vector3 barScale = healthBar.rectTransform.localScale;

			Debug.Log (lostHealth);
			// The full bar is the starting health of 50, so 45 gives 0.9.
			barScale.x = ((1-lostHealth/50));
			healthBar.rectTransform.localScale = barScale;
		}

	}


	/*Function to express the percentage of health as text
	*/
	public void UpdatePercentageOfHealth(){
			if (healthText) {
				// For example, 45 shows as "45 %".
				healthText.text = health.ToString() + " %";
			}

	}
}
