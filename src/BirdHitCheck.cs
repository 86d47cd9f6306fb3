/*
 * Counts knife hits on a bird. Once it has taken three, it scores a point, drops one of four egg
 * prefabs in a shared rotation and destroys the bird. OnTriggerEnter only counts the hits; Update
 * checks the count each frame.
 */
using UnityEngine;

public class BirdHitCheck : MonoBehaviour
{
    public int hit;
    public GameObject Enery1;
    public GameObject Enery2;
    public GameObject Enery3;
    public GameObject Enery4;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Checked once per frame, so a bird hit three times in one frame still yields just one
        // point and one egg before Destroy.
        if (hit >= 3)
        {
            LevelHandler.Score++;

            // LevelHandler.NextEgg picks the egg in turn: 0,1,2,3 give Enery1 to Enery4, then it wraps
            // back to 0.
            if (LevelHandler.NextEgg > 3)
            {
                LevelHandler.NextEgg = 0;
            }
            if (LevelHandler.NextEgg == 0)
            {
                Instantiate(Enery1, gameObject.transform.position, transform.rotation);
                // NextEgg belongs to LevelHandler rather than to this bird, so all birds share one
                // rotation: the first kill drops Enery1 and the fifth drops Enery1 again.
                LevelHandler.NextEgg += 1;
            }
            else if (LevelHandler.NextEgg == 1)
            {
                Instantiate(Enery2, gameObject.transform.position, transform.rotation);
                LevelHandler.NextEgg += 1;
            }
            else if (LevelHandler.NextEgg == 2)
            {
                Instantiate(Enery3, gameObject.transform.position, transform.rotation);
                LevelHandler.NextEgg += 1;
            }
            else if (LevelHandler.NextEgg == 3)
            {
                Instantiate(Enery4, gameObject.transform.position, transform.rotation);
                LevelHandler.NextEgg += 1;
            }

            Destroy(gameObject);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Knife")
        {
            hit += 1;

        }
    }
}
