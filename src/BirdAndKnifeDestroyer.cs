/*
 * Destroys this projectile when it hits a bird and spawns KillMsic at its position. A "Bird" is
 * destroyed outright and adds a point; a "Bird2" only has MovingBirds.hit raised and stays alive.
 */
using UnityEngine;

public class BirdAndKnifeDestroyer : MonoBehaviour
{

    public GameObject KillMsic;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Bird")
        {
            LevelHandler.Score++;
            Destroy(other.gameObject);
            Instantiate(KillMsic, gameObject.transform.position, gameObject.transform.rotation);
            Destroy(gameObject);
        }
        if (other.tag == "Bird2")
        {
            MovingBirds.hit++;
            Instantiate(KillMsic, gameObject.transform.position, gameObject.transform.rotation);
            Destroy(gameObject);
        }




    }
}
