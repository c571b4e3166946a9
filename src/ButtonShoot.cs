using UnityEngine;
using UnityEngine.UI;

public class ButtonShoot : MonoBehaviour
{   // Start veriables declaration
    public GameObject SpawnPoint;
    public GameObject Ball;
    private GameObject temp;
    private GameObject temp2;
    public GameObject myParticle;
    private AudioSource myAudio;
    public Button buttonShoot;
     float timeShoot;
     float delayShoot = 1f;

    [SerializeField] float _destroy = 2.5f;
    [SerializeField] float _speed = 1000f;
    // End veriables declaration



    // Start is called before the first frame update
    void Start()
    {
        myAudio = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {   // Re-enable the button once the shoot delay has passed
        timeShoot = timeShoot + Time.deltaTime;
        // Counts from the reset in ClickMe, so with delayShoot at 1 a click at time t allows the
        // next click from t + 1 second.
        if (timeShoot >=  delayShoot)
        {
            buttonShoot.GetComponent<Button>().enabled = true;
        }
    }
    // Calls this method when button is clicked, Shoot particle effects and apply forces to the ball
    public void ClickMe()
    {   
        
        temp = Instantiate(Ball, SpawnPoint.transform.position, SpawnPoint.transform.rotation); // Clone ball
        temp2 = Instantiate(myParticle, SpawnPoint.transform.position, SpawnPoint.transform.rotation);   // Clone particles
        myAudio.Play(); // Play audio
        buttonShoot.GetComponent<Button>().enabled = false; // Disable button to reenable it using update()
        timeShoot = 0; // reset fire timer
        Destroy(temp, _destroy); // destory ball after _destroy seconds
        Destroy(temp2, 2); // destroy particle in 2sec
        // The delayed Destroy keeps the ball alive this frame, so the force still applies. In the
        // default Force mode, this single call imparts _speed times the fixed timestep.
        if (temp)
        {   
            // Apply forces
            temp.GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * _speed);
         
        }
        
    }
}
