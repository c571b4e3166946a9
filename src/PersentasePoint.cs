/*
 * Zeroes the shared score counters when the scene starts, including those in ScenePoint, then
 * shows hits, losses and the hit percentage every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class PersentasePoint : MonoBehaviour
{
	public static int myPoint;
	public static int lostPoint;
	private float total; 
	private float persentase;
	[SerializeField]private Text MyPointText;
	[SerializeField]private Text LostPointText;
	[SerializeField]private Text PersentaseText;
	
    void Start()
    {
    	myPoint = 0;
    	lostPoint = 0;
    	ScenePoint.valueAirship = 0;
    	ScenePoint.valueGolden = 0;
    	ScenePoint.valueSilver = 0;
    	ScenePoint.valueCoin = 0;
    	ScenePoint.valueWrong = 0;
    	ScenePoint.valueAirshipLost = 0;
    	ScenePoint.valueGoldenLost = 0;
    	ScenePoint.valueSilverLost = 0;
    	ScenePoint.valueCoinLost = 0;
    	ScenePoint.valueWrongLost = 0;
    }

    void Update()
    {
    	MyPointText.text = myPoint.ToString();
    	LostPointText.text = lostPoint.ToString();
    	total = myPoint + lostPoint;
    	// Hit percentage of all counted points, or 0 before anything is counted. For example, 3
    	// hits and 1 lost give 300 / 4 = 75.
    	persentase = total != 0 ? (myPoint * 100)/total : 0f;
    	PersentaseText.text = persentase.ToString();
        
    }
}
