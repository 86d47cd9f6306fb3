using UnityEngine;

public class MovingBirds : MonoBehaviour
{

    public static float startSpeed = 0.1f;
    public static float Speed = startSpeed;
    public static int hit;

    // Update is called once per frame
    void Update()
    {
        if (!LevelHandler.Gameover && !LevelHandler.Pause)
        {
            transform.Translate(new Vector3(-Speed, 0, 0));
        }
    }
}
