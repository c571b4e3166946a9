using UnityEngine;
using UnityEngine.SceneManagement;

public class TargetHilang : MonoBehaviour
{
   
    // Start is called before the first frame update
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
      
    }

    /// <summary>
    /// An Object or MyCannon contact removes this object; a Ballon contact removes the other one.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Object")
        {
            Destroy(gameObject);
        }
        // Checks are independent ifs, not else-ifs, so every matching branch runs.
        if (other.gameObject.tag == "Ballon")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "MyCannon")
        {
            Destroy(gameObject);
        }
    }

}
