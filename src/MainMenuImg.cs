/*
 * Cycles four images as a slideshow, showing one at a time for about three seconds each and
 * restarting after twelve. Update adds frame time to a timer, shows the image chosen on the
 * previous frame, then picks the next index from the timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuImg : MonoBehaviour
{
    private float _imgDelay;                     // Timer for the image display
    /// <summary>
    /// Starts at 0, which matches no case, so on the first frame the images keep their scene state
    /// until the index becomes 1.
    /// </summary>
    private int _imgDisplay;                     // Number of image to display
    
    public Image image01,image02,image03,image04;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        _imgDelay += Time.deltaTime;


        // The switch runs before the timer checks, so the image shown lags the timer by one frame.
        switch (_imgDisplay)
        {
            case 1:
               image01.GetComponent <Image>().enabled = true ;
               image02.GetComponent <Image>().enabled = false ;
               image03.GetComponent <Image>().enabled = false ;
               image04.GetComponent <Image>().enabled = false ;
                break;

            case 2:
                image01.GetComponent <Image>().enabled = false ;
                image02.GetComponent <Image>().enabled = true ;
                image03.GetComponent <Image>().enabled = false ;
                image04.GetComponent <Image>().enabled = false ;
                break;
                
            case 3:
                image01.GetComponent <Image>().enabled = false ;
                image02.GetComponent <Image>().enabled = false ;
                image03.GetComponent <Image>().enabled = true ;
                image04.GetComponent <Image>().enabled = false ;
                break;

            case 4:
                image01.GetComponent <Image>().enabled = false ;
                image02.GetComponent <Image>().enabled = false ;
                image03.GetComponent <Image>().enabled = false ;
                image04.GetComponent <Image>().enabled = true ;
                break;
        }

        if (_imgDelay >= 0f && _imgDelay <= 3f)
        {
            _imgDisplay = 1;
        }

        // The ranges share their end points. At exactly 3 seconds both tests pass, and this later
        // one wins, giving image 2.
        if (_imgDelay >= 3f && _imgDelay <= 6f)
        {
            _imgDisplay = 2;
        }

        if (_imgDelay >= 6f && _imgDelay <= 9f)
        {
            _imgDisplay = 3;
        }
        
        if (_imgDelay >= 9f && _imgDelay <= 12f)
        {
            _imgDisplay = 4;
        }
        
        // At 12 the block above has just picked image 4; the reset makes the next frame pick image
        // 1.
        if (_imgDelay >= 12f){                          // Loop the picture(s)
        	_imgDelay = 0f;
        }
    }
}
