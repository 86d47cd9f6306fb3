using UnityEngine;

public class KnifeMove3 : MonoBehaviour {

        // Use this for initialization
        void Start () {
        // Tilted 28 degrees at spawn, so the local translate below moves it along the tilted axes.
        gameObject.transform.Rotate(new Vector3(0, 0, -28));
        }
	
	// Update is called once per frame
	void Update () {
            if (!LevelHandler.Gameover && !LevelHandler.Pause)
            {
                // Moves 0.19 right and 0.06 down per frame in local space.
                transform.Translate(new Vector3(0.19f, -0.06f, 0));

            }
	}
}
