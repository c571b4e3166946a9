using UnityEngine;
using UnityEngine.UI;

public class ShootingTarget : MonoBehaviour
{
    public GameObject SpawnPoint; //location the projectiles will spawn at
    public GameObject Ball; //projectile object
    GameObject temp, temp2; //temperoary gameobjects to hold the instances of projectiles and particles
    AudioSource myAudio;
    public GameObject myParticle; //particle

    [SerializeField] float _destroy = 1.5f; //time in seconds until projectiles are removed
    [SerializeField] float _speed = 1000f; //speed projectiles will be shot at

    void Start() {
        myAudio = GetComponent<AudioSource>(); //sets local instance of AudioSource
    }

    void Update()
    {
        // True for one frame per release, so one shot each.
        if (Input.GetKeyUp(KeyCode.Space)) { //if space is released
            //instantiate projectile and particle
            temp = Instantiate(Ball, SpawnPoint.transform.position, SpawnPoint.transform.rotation);
            temp2 = Instantiate(myParticle, SpawnPoint.transform.position, SpawnPoint.transform.rotation);
            myAudio.Play(); //play audio
            Destroy(temp, _destroy); //delete instances after a certain time
            Destroy(temp2, 2f); //delete instances after 2seconds
            
        }

        // Only the newest projectile is pushed; firing again replaces temp, so older ones coast.
        // Once destroyed it tests false, ending the push.
        if (temp) { //if there is an instance of a projectile
            // Ball needs a Rigidbody; force follows its own forward axis every frame.
            temp.GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * _speed); //shoot projectile
        }
    }
}
