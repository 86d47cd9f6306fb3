using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BirdInstaliator : MonoBehaviour
{

    public Transform[] Pos;
    public GameObject[] Birds;
    public int birdNum;
    public int posNum;
    public float timer;
    public static bool resume;
    private int numberofBirds;
    public int totleBirds;
    public static float TempTimer;
    public static float TempSpeed;
    public float startTime;
    public GameObject SpeedingUpImage;

    // Use this for initialization
    void Start()
    {
        startTime = 1.2f;
        totleBirds = 15;
        resume = false;
        birdNum = Random.Range(0, 4);
        posNum = Random.Range(0, 3);
        Instantiate(Birds[birdNum], Pos[posNum].transform.position, transform.rotation);
        StartCoroutine(InstantiateBird());
        StartCoroutine(IncreaseSpeed());
        StartCoroutine(Timer());
        TempTimer = timer;
        TempSpeed = MovingBirds.Speed;
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator InstantiateBird()
    {
        while (LevelHandler.Pause)
        {
            yield return 0;
        }
        while (LevelHandler.Gameover)
        {
            yield return 0;
        }

        yield return new WaitForSeconds(timer);
        while (LevelHandler.Pause)
        {
            yield return 0;
        }
        while (LevelHandler.Gameover)
        {
            yield return 0;
        }
        birdNum = Random.Range(0, 4);
        posNum = Random.Range(0, 3);
        if (numberofBirds == totleBirds)
        {
            totleBirds += totleBirds;
            Instantiate(Birds[4], Pos[posNum].transform.position, transform.rotation);
            numberofBirds += 1;
        }
        else
        {
            Instantiate(Birds[birdNum], Pos[posNum].transform.position, transform.rotation);
            numberofBirds += 1;
        }

        StartCoroutine(InstantiateBird());
    }

    IEnumerator IncreaseSpeed()
    {
        while (LevelHandler.Pause)
        {
            yield return 0;
        }
        while (LevelHandler.Gameover)
        {
            yield return 0;
        }


        yield return new WaitForSeconds(40);
        while (LevelHandler.Pause)
        {
            yield return 0;
        }
        while (LevelHandler.Gameover)
        {
            yield return 0;
        }
        if (MovingBirds.Speed <= 0.6f)
        {
            MovingBirds.Speed += 0.03f;
            TempSpeed = MovingBirds.Speed;
        }
        StartCoroutine(IncreaseSpeed());
    }

    IEnumerator Timer()
    {
        while (LevelHandler.Pause)
        {
            yield return 0;
        }
        while (LevelHandler.Gameover)
        {
            yield return 0;
        }

        yield return new WaitForSeconds(40);
        while (LevelHandler.Pause)
        {
            yield return 0;
        }
        while (LevelHandler.Gameover)
        {
            yield return 0;
        }
        if (timer > 0.25f)
        {
            StartCoroutine(SpeedupImage());
#if UNITY_ANDROID || UNITY_IPHONE || UNITY_WP8 || UNITY_METRO || UNITY_BLACKBERRY
            Handheld.Vibrate();
#endif
            timer -= 0.2f;
            TempTimer = timer;
        }
        StartCoroutine(Timer());
        
    }
    IEnumerator SpeedupImage() {
        SpeedingUpImage.SetActive(true);
        yield return new WaitForSeconds(1);
        SpeedingUpImage.SetActive(false);
    }
}
