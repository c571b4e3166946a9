/*
 * Silver target hits add pointSilver, 20 by default, to the shared score and one to
 * ScenePoint.valueSilver, after spawning a two-second Silver effect and destroying the cannonball
 * and target.
 */
using UnityEngine;

public class TargetSilver : MonoBehaviour
{
    public GameObject SpawnPoint;
    public GameObject Silver;
    GameObject temp;
    public int pointSilver = 20;
    public int valueSilver = 1;

    void OnTriggerEnter(Collider other) // detection
    {
        if (other.gameObject.tag == "MyCannon")
        {
            temp = Instantiate(Silver, SpawnPoint.transform.position, SpawnPoint.transform.rotation);
            Destroy(temp, 2);
            Destroy(other.gameObject);
            Destroy(gameObject);
            //score
            PersentasePoint.myPoint += pointSilver;
            ScenePoint.valueSilver = ScenePoint.valueSilver + valueSilver;
        }

        if (other.gameObject.tag == "Airship")
        {
            Destroy(other.gameObject);
        }
        // Reaching a Lostpoint counts as a miss: valueSilverLost grows by one and lostPoint by 20
        // with default values.
        if (other.gameObject.tag == "Lostpoint")
        {
            ScenePoint.valueSilverLost = ScenePoint.valueSilverLost + valueSilver;
            PersentasePoint.lostPoint += pointSilver;
        }

    }
}
