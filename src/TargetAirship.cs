/*
 * Scores a cannon hit on this target: it spawns a two-second effect at SpawnPoint, removes
 * cannonball and target, and adds to the shared score and hit count; a Lostpoint trigger instead
 * adds to the lost totals.
 */
using UnityEngine;

public class TargetAirship : MonoBehaviour
{
    public GameObject SpawnPoint;
    public GameObject Airship;
    GameObject temp;
    public int pointAirship = 10;
    public int valueAirship = 1;

    void OnTriggerEnter(Collider other) // detection
    {
        if (other.gameObject.tag == "MyCannon")
        {
            temp = Instantiate(Airship, SpawnPoint.transform.position, SpawnPoint.transform.rotation);
            Destroy(temp, 2);
            Destroy(other.gameObject);
            // Destroy takes effect at the end of the frame, so the scoring lines below still run.
            Destroy(gameObject);
            //score
            PersentasePoint.myPoint += pointAirship;
            //value airship
            ScenePoint.valueAirship = ScenePoint.valueAirship + valueAirship;
        }

        if (other.gameObject.tag == "Airship")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Lostpoint")
        {
            ScenePoint.valueAirshipLost = ScenePoint.valueAirshipLost + valueAirship;
            PersentasePoint.lostPoint += pointAirship;
        }



    }
}
