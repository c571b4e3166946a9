/*
 * Spins its object about its local X axis by _rotateSpeed degrees every frame.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
    [SerializeField] public float _rotateSpeed = 10f;
    
    void Start()
    {
    }

    void Update()
    {
       
        transform.Rotate( _rotateSpeed, 0, 0);

    }
}
