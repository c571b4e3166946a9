/*
 * Golden target hits are worth pointGolden, 30 by default, three times a coin; a MyCannon hit
 * plays the Golden effect, removes both objects and raises myPoint and ScenePoint.valueGolden.
 */
using UnityEngine;

public class TargetGolden : MonoBehaviour
{
    public GameObject SpawnPoint;
    public GameObject Golden;
    GameObject temp;
    public int pointGolden = 30;
    public int valueGolden = 1;

    void OnTriggerEnter(Collider other) // detection
    {
        if (other.gameObject.tag == "MyCannon")
        {
            temp = Instantiate(Golden, SpawnPoint.transform.position, SpawnPoint.transform.rotation);
            Destroy(temp, 2);
            Destroy(other.gameObject);
            Destroy(gameObject);
            //score
            PersentasePoint.myPoint += pointGolden;
            //return value
            ScenePoint.valueGolden = ScenePoint.valueGolden + valueGolden;
        }
        // The three tag checks are separate ifs; an Airship-tagged collider is destroyed while
        // this target stays.
        if (other.gameObject.tag == "Airship")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Lostpoint")
        {
            ScenePoint.valueGoldenLost = ScenePoint.valueGoldenLost + valueGolden;
            PersentasePoint.lostPoint += pointGolden;
        }
    }
}
