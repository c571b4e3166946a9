using UnityEngine;
using UnityEngine.UI;

public class CountdownTimer : MonoBehaviour
{
    Text text;
    public static float timer;
    public GameObject resultPanel;

    // Start is called before the first frame update
    void Start()
    {
        text = GetComponent<Text>();
        timer = 60f;
    }

    // Update is called once per frame
    void Update()
    {
        timer = timer - Time.deltaTime;
        if (timer <= 0)
        {
            if (TimeMinute.minute > 0)
            {
                // A new minute keeps what this frame ran past 0, so the seconds go on from 59.
                TimeMinute.minute = TimeMinute.minute - 1;
                timer = timer + 60f;
            }
            else
            {
                // Time is up: the result panel opens and ScenePoint judges the level.
                timer = 0;
                resultPanel.SetActive(true);
            }
        }
        text.text = string.Empty + (int)timer;
    }
}
