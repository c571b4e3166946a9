/*
 * Shows a zero digit only while CountdownTimer.timer is 10 or less, hiding the Text otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeZero : MonoBehaviour
{
    Text text;
    public float zero;

    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        HideAgain();
    }

    void Update()
    {
        if (CountdownTimer.timer <= 10)
        {
            zero = 0;
            GetComponent<Text>().enabled = true;
            // Concatenating with string.Empty turns the float 0 into the text "0".
            text.text = string.Empty + zero;
        }
        else
        {
            HideAgain();
        }
    }

    void HideAgain()
    {
        GetComponent<Text>().enabled = false;
    }
}
