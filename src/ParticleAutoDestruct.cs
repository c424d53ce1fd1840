/*
 * Destroys its GameObject just before the attached ParticleSystem's duration has passed.
 */
using UnityEngine;

public class ParticleAutoDestruct : MonoBehaviour
{

    void Awake()
    {
        // The object is removed 0.01 seconds before the system's duration ends; a missing
        // ParticleSystem makes GetComponent return null here.
        Destroy(gameObject, GetComponent<ParticleSystem>().duration - .01f);
    }
}
