/*
 * A MyCannon hit on a coin target spawns the Coin effect for two seconds, destroys both objects,
 * and adds pointCoin (10 by default) to PersentasePoint.myPoint.
 */
using UnityEngine;

public class TargetCoin : MonoBehaviour
{
    public GameObject SpawnPoint;
    public GameObject Coin;
    GameObject temp;
    public int pointCoin = 10;
    public int valueCoin = 1;

    void OnTriggerEnter(Collider other) // detection
    {
        if (other.gameObject.tag == "MyCannon")
        {
            temp = Instantiate(Coin, SpawnPoint.transform.position, SpawnPoint.transform.rotation);
            Destroy(temp, 2);
            Destroy(other.gameObject);
            Destroy(gameObject);
            //score
            PersentasePoint.myPoint += pointCoin;
            //vlue coin
            ScenePoint.valueCoin = ScenePoint.valueCoin + valueCoin;

        }
        if (other.gameObject.tag == "Airship")
        {
            Destroy(other.gameObject);
        }
        // The target is not destroyed here, so each Lostpoint trigger it enters adds pointCoin to
        // lostPoint again.
        if (other.gameObject.tag == "Lostpoint")
        {
            ScenePoint.valueCoinLost = ScenePoint.valueCoinLost + valueCoin;
            PersentasePoint.lostPoint += pointCoin;
        }
    }
}
