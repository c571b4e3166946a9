using UnityEngine;
using UnityEngine.UI;

public class TimeMinute : MonoBehaviour
{
    Text text;
    public static float minute;

    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        // Static, so Start resets it to 4 for every display instance.
        minute = 4f;
    }

    // Update is called once per frame
    void Update()
    {
        text.text = " " + minute + (":");
        // The text above is set before clamping, so a negative value shows for one frame.
        if(minute <= 0)
        {
            minute = 0;
        }
    }
}
