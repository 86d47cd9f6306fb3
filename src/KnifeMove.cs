using UnityEngine;

public class KnifeMove : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Moves 0.1 units per frame, or 0.3 while Enery4 is on, so speed follows the frame rate.
        if (!LevelHandler.Gameover && !LevelHandler.Pause)
        {
            if (!KnifeInstantiator.Enery4)
            {
                transform.Translate(new Vector3(0.1f, 0, 0));
            }
            else if (KnifeInstantiator.Enery4)
            {
                transform.Translate(new Vector3(0.3f, 0, 0));
            }

        }
    }
}
