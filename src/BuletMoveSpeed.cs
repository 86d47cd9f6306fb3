using UnityEngine;

/// <summary>
/// Moves 0.19 units on x per frame, so its speed follows the frame rate; it stops while paused or
/// over.
/// </summary>
public class BuletMoveSpeed : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (!LevelHandler.Gameover && !LevelHandler.Pause)
        {
            transform.Translate(new Vector3(0.19f, 0, 0));
        }
    }
}
