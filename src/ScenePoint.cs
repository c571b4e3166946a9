/*
 * Tallies hits and losses per target type onto a result screen and decides whether the level is
 * won. The counts are static, so other scripts can add to them, and they keep their values across
 * scene loads until reset, as PersentasePoint.Start does. Each frame, Update turns counts into
 * weighted points and compares the hit share of all points with percentLevel. It then either
 * unlocks the next-level button and saves progress through youWin, or shows the time-out text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ScenePoint : MonoBehaviour
{
	[SerializeField] private Text _valueAirship, _valueGolden, _valueSilver, _valueCoin,_valueWrong,
	_pointAirship,_pointGolden,_pointSilver,_pointCoin,_pointWrong,_totalPoint,
	_valueAirshipLost, _valueGoldenLost, _valueSilverLost, _valueCoinLost,_valueWrongLost,
	_pointAirshipLost,_pointGoldenLost,_pointSilverLost,_pointCoinLost,_pointWrongLost,_totalPointLost,
	_textCongrats, _percentage, _textEnd;
	
	//Target
	public static int valueAirship, valueGolden, valueSilver, valueCoin,valueWrong;
	private int pointAirship,pointGolden,pointSilver,pointCoin,pointWrong,pointTotal;
	
	//Lost Target
	public static int valueAirshipLost, valueGoldenLost, valueSilverLost, valueCoinLost,valueWrongLost;
	private int pointAirshipLost,pointGoldenLost,pointSilverLost,pointCoinLost,pointWrongLost,pointTotalLost;
	
	public int percentLevel;
	private string textEnd;
	public string _mainMenu, _retry, _nextLevel;
	
	private float total,percentage;
	
	public GameObject buttonLevel;
	public Text textNext01;
	public Text textNext02;
	
	private int sceneIndex;
   private int levelPassed;
   

	void Start(){
		// youWin saves this build index, and the level select reads it back as a level number.
		// levelPassed is read only once, here.
		sceneIndex = SceneManager.GetActiveScene().buildIndex;
   		levelPassed = PlayerPrefs.GetInt("LevelPassed");
		
	}

	void Update(){

		
		// These texts are written before the points are recomputed below, so each point text shows
		// the value computed in the previous frame.
		_valueAirship.text = string.Empty + valueAirship;
		_valueGolden.text = string.Empty + valueGolden;
		_valueSilver.text = string.Empty + valueSilver;
		_valueCoin.text = string.Empty + valueCoin;
		_valueWrong.text = string.Empty + valueWrong;
		_pointAirship.text = string.Empty + pointAirship;
		_pointGolden.text = string.Empty + pointGolden;
		_pointSilver.text = string.Empty + pointSilver;
		_pointCoin.text = string.Empty + pointCoin;
		_pointWrong.text = string.Empty + pointWrong;
		_totalPoint.text = string.Empty + pointTotal;
		
		// Weights are golden 30, silver 20, airship and coin 10, and wrong -10. For example, 2
		// golden, 3 coins and 1 wrong give 60 + 30 - 10 = 80.
		pointAirship = valueAirship * 10;
		pointGolden = valueGolden * 30;
		pointSilver = valueSilver * 20;
		pointCoin = valueCoin * 10;
		pointWrong = valueWrong * -10;
		
		pointTotal = pointAirship + pointGolden + pointSilver + pointCoin + pointWrong;
		
		
		_valueAirshipLost.text = string.Empty + valueAirshipLost;
		_valueGoldenLost.text = string.Empty + valueGoldenLost;
		_valueSilverLost.text = string.Empty + valueSilverLost;
		_valueCoinLost.text = string.Empty + valueCoinLost;
		_valueWrongLost.text = string.Empty + valueWrongLost;
		_pointAirshipLost.text = string.Empty + pointAirshipLost;
		_pointGoldenLost.text = string.Empty + pointGoldenLost;
		_pointSilverLost.text = string.Empty + pointSilverLost;
		_pointCoinLost.text = string.Empty + pointCoinLost;
		_pointWrongLost.text = string.Empty + pointWrongLost;
		_totalPointLost.text = string.Empty + pointTotalLost;
		
		pointAirshipLost = valueAirshipLost * 10;
		pointGoldenLost = valueGoldenLost * 30;
		pointSilverLost = valueSilverLost * 20;
		pointCoinLost = valueCoinLost * 10;
		pointWrongLost = valueWrongLost * -10;
		
		pointTotalLost = pointAirshipLost + pointGoldenLost + pointSilverLost + pointCoinLost + pointWrongLost;
		
		//-------------------------------------------------
		total = pointTotal + pointTotalLost;
    	// Hit share of all points: 80 hit points and 20 lost give 8000 / 100 = 80. The int product
    	// is divided by a float, so the result keeps decimals.
    	percentage = (pointTotal * 100)/total;
		
		_percentage.text = string.Empty + percentage;
		
		

		// This check runs every frame, so the button, the texts and the save follow the current
		// counts rather than being set once.
		if(percentage >= percentLevel){
			_textCongrats.text = "CONGRATULATIONLEVEL COMPLETE"; 
			_textEnd.text = "CONGRATS, Level Complete"; 
			buttonLevel.GetComponent <Button>().interactable = true;
			textNext01.GetComponent <Text>().enabled = true;
			textNext02.GetComponent <Text>().enabled = true;
			youWin();
		} else{
			buttonLevel.GetComponent <Button>().interactable = false;
			textNext01.GetComponent <Text>().enabled = false;
			textNext02.GetComponent <Text>().enabled = false;
			_textCongrats.text = "TIME OUT";
			_textEnd.text = "The percentage must be higher than  " +  percentLevel  +"%  to complete this level" ; 
		}
		
		
	}
	
	
	void youWin(){
      // Saves only when this level's index is higher than the value read at Start, so winning an
      // earlier level never lowers saved progress.
      if (levelPassed < sceneIndex){
           PlayerPrefs.SetInt("LevelPassed", sceneIndex);
      }
    }
    
    
    ////Buttons////
    public void Mainmenu(){
		SceneManager.LoadScene(_mainMenu);
	}
	
	public void Retry(){
		SceneManager.LoadScene(_retry);
	}
	
	public void Nextlevel(){
		SceneManager.LoadScene(_nextLevel);
	}
	
	
	
	
}
