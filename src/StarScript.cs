using UnityEngine;

public class StarScript : MonoBehaviour
{
    private Transform _player;
    // Start is called before the first frame update
    void Start()
    {
        // Needs an object tagged Player at Start; without one, this throws.
        _player = GameObject.FindGameObjectWithTag("Player").transform;
    }

    // Update is called once per frame
    void Update()
    {
        // Recomputed every frame so the star keeps facing the player as either one moves.
        var _head = _player.position - transform.position;
        _head.Normalize();
        transform.rotation = Quaternion.LookRotation(_head);
    }
}
