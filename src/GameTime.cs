using UnityEngine;
using UnityEngine.UI;
using System.Globalization;

/// <summary>
/// Counts down the level time, shows it as text and a bar, and loads the failure outcome when it
/// runs out.
/// </summary>
public class GameTime : MonoBehaviour {
    //Time Properties
    public float levelTime;
    public float levelTimeRemaining;
    private float minutes;
    private float seconds;
    private float hours;
    public Text timeText;

    public Image timeBar;

    //Seconds Per Level
    public float[] secondsPerLevel = new float[] { 120, 130, 100, 150 , 160, 170, 180, 190, 200, 210, 220 };
    public bool timeEnabled = true;
    // Use this for initialization
    void Start () {
        //if timeText not set, try to assign based on the game object
        if (timeText == null)
        {
            timeText = this.gameObject.GetComponent<Text>();
        }

        
        setLevelTime();
    }
    private void OnEnable()
    {
        // Re-enabling the component restarts the countdown, even after an end zone stopped it.
        timeEnabled = true;
    }
    public void AddTime(int Seconds)
    {
        levelTimeRemaining += Seconds;
    }
    private void OnDisable()
    {
        timeEnabled = false;
    }
    void Update () {
        if (timeEnabled)
        {
            levelTimeRemaining -= Time.deltaTime;
        }
        // Checked even while counting is stopped, so time already at or below zero still ends the
        // level.
        if (levelTimeRemaining <= 0)
        {
            timeEnabled = false;
            PlayerPrefs.SetString("GameOver", "failed");
            PlayerPrefs.Save();
            Application.LoadLevel("GameOver");
        }

        calculateTimeValues();

        //set value of TimeText
        string timeString = string.Empty;
		//If greater than 1 hour, display hours
		if (hours > 1)
		{
			// Hours and minutes are totals, not remainders. For 3700 s, minutes is 61.7 and
			// seconds 40, shown as "1:61:40:". Minutes appear only above 60 s.
			timeString += (int)hours + ":";
		}
		//If greater than 1 minute display minutes
		if (minutes > 1)
		{
			timeString += (int)minutes + ":";
		}
		
		//Append Seconds
		timeString += (int)seconds + ":";

        //Append fractional part
        int decimals = FractionalPart(levelTimeRemaining);

        timeString += decimals;
		
		timeText.text = timeString;

        //Scale the time bar
        ScaleBar();
    }

    /// <summary>
    /// Returns the rounded two-digit fraction as an integer. For 83.456 the text is "83.46", giving
    /// 46, while 83.05 gives 5. A whole value has no dot, so 83 is returned. A value below 1 keeps
    /// its leading zero, so 0.5 gives 5, and zero gives 0.
    /// </summary>
    private int FractionalPart(double n)
    {
        string s = n.ToString("0.##", CultureInfo.InvariantCulture);
        return int.Parse(s.Substring(s.IndexOf(".") + 1));
    }
    private void calculateTimeValues()
    {
        minutes = levelTimeRemaining / 60;
        hours = minutes / 60;
        seconds = levelTimeRemaining % 60;
    }

    private void ScaleBar()
    {
        if (timeBar != null)
        {
            Vector3 aux = timeBar.rectTransform.localScale;
            // levelTime must be nonzero. The ratio exceeds 1 after AddTime pushes the remaining
            // time past the total.
            aux.x = levelTimeRemaining / levelTime;
            timeBar.rectTransform.localScale = aux;
            //Filled Image
            timeBar.GetComponent<Image>().fillAmount = aux.x;

        }

    }

    private void setLevelTime(){
        int current_level = PlayerPrefs.GetInt(GameConstants.keyForLevel);
        // The stored level must not be negative. Levels past the table keep the Inspector value of
        // levelTime.
        if (current_level < secondsPerLevel.Length)
        {
            levelTime = secondsPerLevel[current_level];
        }
        
        levelTimeRemaining = levelTime;
        PlayerPrefs.SetInt("Time", (int)levelTime);

    }
}
