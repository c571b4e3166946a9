/*
 * Shows which level-select buttons can be used, based on the highest level number saved under the
 * LevelPassed key. Start locks buttons 2 through 10 and shows their lock images, then a switch
 * unlocks every button up to one past the saved value. For example, a saved 3 opens levels 2, 3
 * and 4. Buttons call LevelToLoad to open a scene by build index, and resetPlayerPrefs locks
 * everything again and wipes all saved preferences. ScenePoint writes the saved value when a level
 * is won.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainLevelControl : MonoBehaviour
{
	/// <summary>
	/// Buttons for levels 2 to 10. The first level has no field here, so this class never locks it.
	/// </summary>
	public Button level02Button, level03Button, level04Button, level05Button, level06Button, level07Button, level08Button, level09Button, level10Button;
	/// <summary>
	/// Lock overlays paired one to one with the buttons above. A visible lock image goes with a
	/// button that cannot be pressed.
	/// </summary>
	public Image lock_image02, lock_image03, lock_image04, lock_image05, lock_image06, lock_image07, lock_image08, lock_image09, lock_image10;
	
	int levelPassed;  
   
    void Start(){
    	// GetInt returns 0 when LevelPassed has never been saved or was wiped. No case below
    	// matches 0, so every button stays locked.
    	levelPassed = PlayerPrefs.GetInt("LevelPassed");
    	
    	// Locking all nine buttons first lets each case below only open buttons. Anything a case
    	// does not touch stays locked, and any value outside 1 to 10 leaves the whole row locked.
    	level02Button.interactable = false;
		lock_image02.GetComponent <Image>().enabled = true ;
		level03Button.interactable = false;
		lock_image03.GetComponent <Image>().enabled = true ;
		level04Button.interactable = false;
		lock_image04.GetComponent <Image>().enabled = true ;
		level05Button.interactable = false;
		lock_image05.GetComponent <Image>().enabled = true ;
		level06Button.interactable = false;
		lock_image06.GetComponent <Image>().enabled = true ;
		level07Button.interactable = false;
		lock_image07.GetComponent <Image>().enabled = true ;
		level08Button.interactable = false;
		lock_image08.GetComponent <Image>().enabled = true ;
		level09Button.interactable = false;
		lock_image09.GetComponent <Image>().enabled = true ;
		level10Button.interactable = false;
		lock_image10.GetComponent <Image>().enabled = true ;
		
		// Each case n opens buttons 2 through n + 1. For example, a saved 5 runs case 5, which
		// opens levels 2 to 6, while 7 to 10 keep the locks set above.
		switch (levelPassed){
		// A saved 1, as written after winning the scene at build index 1, opens only level 2.
		case 1:
			level02Button.interactable = true;
			lock_image02.GetComponent <Image>().enabled = false ;
			break;
		case 2:
			level02Button.interactable = true;
			lock_image02.GetComponent <Image>().enabled = false ;
			level03Button.interactable = true;
			lock_image03.GetComponent <Image>().enabled = false ; 
			break;
		case 3:
			level02Button.interactable = true;
			lock_image02.GetComponent <Image>().enabled = false ;
			level03Button.interactable = true;
			lock_image03.GetComponent <Image>().enabled = false ;
			level04Button.interactable = true;
			lock_image04.GetComponent <Image>().enabled = false ;
			break;
		case 4:
			level02Button.interactable = true;
			lock_image02.GetComponent <Image>().enabled = false ;
			level03Button.interactable = true;
			lock_image03.GetComponent <Image>().enabled = false ;
			level04Button.interactable = true;
			lock_image04.GetComponent <Image>().enabled = false ;
			level05Button.interactable = true;
			lock_image05.GetComponent <Image>().enabled = false ;
			break;
		case 5:
			level02Button.interactable = true;
			lock_image02.GetComponent <Image>().enabled = false ;
			level03Button.interactable = true;
			lock_image03.GetComponent <Image>().enabled = false ;
			level04Button.interactable = true;
			lock_image04.GetComponent <Image>().enabled = false ;
			level05Button.interactable = true;
			lock_image05.GetComponent <Image>().enabled = false ;
			level06Button.interactable = true;
			lock_image06.GetComponent <Image>().enabled = false ;
			break;
		case 6:
			level02Button.interactable = true;
			lock_image02.GetComponent <Image>().enabled = false ;
			level03Button.interactable = true;
			lock_image03.GetComponent <Image>().enabled = false ;
			level04Button.interactable = true;
			lock_image04.GetComponent <Image>().enabled = false ;
			level05Button.interactable = true;
			lock_image05.GetComponent <Image>().enabled = false ;
			level06Button.interactable = true;
			lock_image06.GetComponent <Image>().enabled = false ;
			level07Button.interactable = true;
			lock_image07.GetComponent <Image>().enabled = false ;
			break;
		case 7:
			level02Button.interactable = true;
			lock_image02.GetComponent <Image>().enabled = false ;
			level03Button.interactable = true;
			lock_image03.GetComponent <Image>().enabled = false ;
			level04Button.interactable = true;
			lock_image04.GetComponent <Image>().enabled = false ;
			level05Button.interactable = true;
			lock_image05.GetComponent <Image>().enabled = false ;
			level06Button.interactable = true;
			lock_image06.GetComponent <Image>().enabled = false ;
			level07Button.interactable = true;
			lock_image07.GetComponent <Image>().enabled = false ; 
			level08Button.interactable = true;
			lock_image08.GetComponent <Image>().enabled = false ;
			break;
		case 8:
			level02Button.interactable = true;
			lock_image02.GetComponent <Image>().enabled = false ;
			level03Button.interactable = true;
			lock_image03.GetComponent <Image>().enabled = false ;
			level04Button.interactable = true;
			lock_image04.GetComponent <Image>().enabled = false ;
			level05Button.interactable = true;
			lock_image05.GetComponent <Image>().enabled = false ;
			level06Button.interactable = true;
			lock_image06.GetComponent <Image>().enabled = false ;
			level07Button.interactable = true;
			lock_image07.GetComponent <Image>().enabled = false ; 
			level08Button.interactable = true;
			lock_image08.GetComponent <Image>().enabled = false ;
			level09Button.interactable = true;
			lock_image09.GetComponent <Image>().enabled = false ;
			break;
		case 9:
			level02Button.interactable = true;
			lock_image02.GetComponent <Image>().enabled = false ;
			level03Button.interactable = true;
			lock_image03.GetComponent <Image>().enabled = false ;
			level04Button.interactable = true;
			lock_image04.GetComponent <Image>().enabled = false ;
			level05Button.interactable = true;
			lock_image05.GetComponent <Image>().enabled = false ;
			level06Button.interactable = true;
			lock_image06.GetComponent <Image>().enabled = false ;
			level07Button.interactable = true;
			lock_image07.GetComponent <Image>().enabled = false ; 
			level08Button.interactable = true;
			lock_image08.GetComponent <Image>().enabled = false ;
			level09Button.interactable = true;
			lock_image09.GetComponent <Image>().enabled = false ;
			level10Button.interactable = true;
			lock_image10.GetComponent <Image>().enabled = false ;
			break;
		// Case 10 opens the same buttons as case 9 because level 10 is the last button. A value
		// above 10 has no case and unlocks nothing.
		case 10:
			level02Button.interactable = true;
			lock_image02.GetComponent <Image>().enabled = false ;
			level03Button.interactable = true;
			lock_image03.GetComponent <Image>().enabled = false ;
			level04Button.interactable = true;
			lock_image04.GetComponent <Image>().enabled = false ;
			level05Button.interactable = true;
			lock_image05.GetComponent <Image>().enabled = false ;
			level06Button.interactable = true;
			lock_image06.GetComponent <Image>().enabled = false ;
			level07Button.interactable = true;
			lock_image07.GetComponent <Image>().enabled = false ; 
			level08Button.interactable = true;
			lock_image08.GetComponent <Image>().enabled = false ;
			level09Button.interactable = true;
			lock_image09.GetComponent <Image>().enabled = false ; 
			level10Button.interactable = true;
			lock_image10.GetComponent <Image>().enabled = false ;
			break;
		}
    }
    
    
    /// <summary>
    /// The argument is a build index from the build scene list, not a scene name, so it must match
    /// the order in which scenes are listed there.
    /// </summary>
    public void LevelToLoad(int level){
    	SceneManager.LoadScene(level);
    }
    
    /// <summary>
    /// Relocks the row in place so the menu updates without reloading. DeleteAll then clears every
    /// PlayerPrefs key, not only LevelPassed, so the next Start reads 0 again.
    /// </summary>
    public void resetPlayerPrefs(){
		level02Button.interactable = false;
		lock_image02.GetComponent <Image>().enabled = true ;
		level03Button.interactable = false;
		lock_image03.GetComponent <Image>().enabled = true ;
		level04Button.interactable = false;
		lock_image04.GetComponent <Image>().enabled = true ;
		level05Button.interactable = false;
		lock_image05.GetComponent <Image>().enabled = true ;
		level06Button.interactable = false;
		lock_image06.GetComponent <Image>().enabled = true ;
		level07Button.interactable = false;
		lock_image07.GetComponent <Image>().enabled = true ;
		level08Button.interactable = false;
		lock_image08.GetComponent <Image>().enabled = true ;
		level09Button.interactable = false;
		lock_image09.GetComponent <Image>().enabled = true ;
		level10Button.interactable = false;
		lock_image10.GetComponent <Image>().enabled = true ;
    	PlayerPrefs.DeleteAll();
    }
}
