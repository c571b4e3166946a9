/*
 * Penalizes shooting this target: a MyCannon hit spawns the Wrong effect, removes both objects and
 * adds the negative pointWrong, so a score of 50 drops to 40.
 */
using UnityEngine;

public class TargetWrong : MonoBehaviour
{
    public GameObject SpawnPoint;
    public GameObject Wrong;
    GameObject temp;
    public int pointWrong = -10;
    public int valueWrong = 1;

    void OnTriggerEnter(Collider other) // detection
    {
        if (other.gameObject.tag == "MyCannon")
        {
            temp = Instantiate(Wrong, SpawnPoint.transform.position, SpawnPoint.transform.rotation);
            Destroy(temp, 2);
            Destroy(other.gameObject);
            Destroy(gameObject);
            //score
            PersentasePoint.myPoint += pointWrong;
            ScenePoint.valueWrong = ScenePoint.valueWrong + valueWrong;
        }

    }
}
