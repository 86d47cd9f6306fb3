/*
 * Fires knives at a steady pace and applies four timed power-ups when eggs touch this object.
 * Timer spawns Knife every timer seconds. TimerforE1 to E4 poll their flags; while one is on, they
 * fire extra knives, fire bullets, reset the bird spawn rate and speed, or shorten the knife
 * interval. A collected egg sets its flag and an end time 7 seconds later. Each polling pass
 * queues a 7-second check that clears the flag only once that end time has passed. Enery3 and
 * Enery4 are static so that other scripts, such as KnifeMove, can read them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KnifeInstantiator : MonoBehaviour
{

    public GameObject Knife;
    public GameObject Knife2;
    public GameObject Knife3;
    public Transform KniftPos;
    public Transform KniftPos2;
    public Transform KniftPos3;
    public bool spwanKnife;
    public bool Enery1;
    public bool Enery2;
    public static bool Enery3;
    public static bool Enery4;
    /// <summary>
    /// Seconds between knives in Timer: 0.9 normally and 0.3 while Enery4 is on.
    /// </summary>
    public float timer;
    public GameObject BuletPos1;
    public GameObject BuletPos2;
    public GameObject Bulets1;
    public GameObject Bulets2;
    public GameObject birdInstator;
    public GameObject FlikerLight;
    /// <summary>
    /// The Time.time at which each power-up may end; a new egg of the same kind pushes it 7 s
    /// later.
    /// </summary>
    float Enery1End, Enery2End, Enery3End, Enery4End;
    // Use this for initialization
    void Start()
    {
        // Knife2, Knife3 and the bullet markers start hidden; TimerforE1 and TimerforE2 show them
        // only while their power-up is on.
        FlikerLight.SetActive(false);
        timer = 0.9f;
        Knife2.SetActive(false);
        Knife3.SetActive(false);
        BuletPos1.SetActive(false);
        BuletPos2.SetActive(false);
        StartCoroutine(TimerforE1());
        StartCoroutine(TimerforE2());
        StartCoroutine(Timer());
        StartCoroutine(TimerforE3());
        StartCoroutine(TimerforE4());
    }

    // Update is called once per frame
    void Update()
    {

    }


    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "egg1")
        {
            Enery1 = true;
            // Example: an egg1 at t=10 sets the end to 17; a second at t=15 moves it to 22, so
            // checks queued before t=15 fire before 22 and leave the flag on.
            Enery1End = Time.time + 7f;
            StartCoroutine(Fliker());
            Handheld.Vibrate();
            Destroy(other.gameObject);
            Debug.Log("egg passed");
        }
        else if (other.tag == "egg2")
        {
            Enery2 = true;
            Enery2End = Time.time + 7f;
            StartCoroutine(Fliker());
            Handheld.Vibrate();
            Destroy(other.gameObject);
            Debug.Log("egg passed");
        }
        else if (other.tag == "egg3")
        {
            Enery3 = true;
            Enery3End = Time.time + 7f;
            Debug.Log("Enery 3: " + Enery3);
            StartCoroutine(Fliker());
            Handheld.Vibrate();
            Destroy(other.gameObject);
            Debug.Log("egg passed");
        }
        else if (other.tag == "egg4")
        {
            Enery4 = true;
            Enery4End = Time.time + 7f;
            // Overwritten with 0.3 by TimerforE4 on its next pass, about a frame later.
            timer = 0.2f;
            StartCoroutine(Fliker());
            Handheld.Vibrate();
            Destroy(other.gameObject);
            Debug.Log("egg passed");
        }





    }
    /// <summary>
    /// Every 0.1 s while Enery2 is on, this fires two bullets and starts a new 7-second timer; a
    /// timer clears the flag only once 7 s have passed since the last egg2.
    /// </summary>
    IEnumerator TimerforE2()
    {
        // Waits out pause and game over both before and after the delay, so no bullets fire while
        // either is set.
        while (LevelHandler.Pause)
        {
            yield return 0;
        }
        while (LevelHandler.Gameover)
        {
            yield return 0;
        }
        yield return new WaitForSeconds(0.1f);
        while (LevelHandler.Pause)
        {
            yield return 0;
        }
        while (LevelHandler.Gameover)
        {
            yield return 0;
        }
        if (Enery2)
        {
            BuletPos1.SetActive(true);
            BuletPos2.SetActive(true);
            EneryTwo();
            StartCoroutine(EnergyTwoTimer());
        }
        else
        {
            BuletPos1.SetActive(false);
            BuletPos2.SetActive(false);

        }
        StartCoroutine(TimerforE2());

    }
    IEnumerator TimerforE1()
    {
        while (LevelHandler.Pause)
        {
            yield return 0;
        }
        while (LevelHandler.Gameover)
        {
            yield return 0;
        }

        yield return new WaitForSeconds(0.1f);
        while (LevelHandler.Pause)
        {
            yield return 0;
        }
        while (LevelHandler.Gameover)
        {
            yield return 0;
        }
        // Fires extra knives every 0.1 s while Enery1 is on; each pass queues another 7-second
        // reset, which takes effect only 7 s after the last egg1.
        if (Enery1)
        {
            Knife2.SetActive(true);
            Knife3.SetActive(true);
            EneryOne();
            StartCoroutine(EnergyOneTimer());
        }
        else
        {
            Knife2.SetActive(false);
            Knife3.SetActive(false);
        }
        StartCoroutine(TimerforE1());
    }
    IEnumerator TimerforE4()
    {
        // Polls about once a frame with no pause or game-over wait. While Enery4 is on, it keeps
        // timer at 0.3 and queues another end check; otherwise it puts timer back to 0.9.
        yield return new WaitForSeconds(0.0001f);
        if (Enery4)
        {
            timer = 0.3f;
            StartCoroutine(EnergyFourTimer());
        }
        else if (!Enery4)
        {
            timer = 0.9f;
        }
        StartCoroutine(TimerforE4());
    }
    IEnumerator TimerforE3()
    {
        yield return new WaitForSeconds(0.001f);
        if (Enery3)
        {
            // While Enery3 is on, the spawn interval and bird speed are held at their starting
            // values on every pass. When it ends, they return to the values BirdInstaliator last
            // saved in TempTimer and TempSpeed.
            birdInstator.GetComponent<BirdInstaliator>().timer = birdInstator.GetComponent<BirdInstaliator>().startTime;
            MovingBirds.Speed = MovingBirds.startSpeed;
            Debug.Log("Start Time:  " + birdInstator.GetComponent<BirdInstaliator>().startTime);
            Debug.Log("Start Speed" + MovingBirds.startSpeed);

            // Queued again every pass, so Enery3 ends about 7 s after the last egg3.
            StartCoroutine(EnergyThreeTimer());
        }
        else if (!Enery3)
        {
            birdInstator.GetComponent<BirdInstaliator>().timer = BirdInstaliator.TempTimer;
            MovingBirds.Speed = BirdInstaliator.TempSpeed;
        }
        StartCoroutine(TimerforE3());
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
        // timer is read when each wait starts, so a change takes effect from the next knife.
        yield return new WaitForSeconds(timer);
        while (LevelHandler.Pause)
        {
            yield return 0;
        }
        while (LevelHandler.Gameover)
        {
            yield return 0;
        }
        Instantiate(Knife, KniftPos.transform.position, transform.rotation);

        StartCoroutine(Timer());
    }

    public void EneryOne()
    {
        Instantiate(Knife2, KniftPos2.transform.position, transform.rotation);
        Instantiate(Knife3, KniftPos3.transform.position, transform.rotation);
    }

    public void EneryTwo()
    {
        // Each bullet starts 0.39 units along x past its marker.
        Instantiate(Bulets1, BuletPos1.transform.position + new Vector3(0.39f, 0, 0), transform.rotation);
        Instantiate(Bulets2, BuletPos2.transform.position + new Vector3(0.39f, 0, 0), transform.rotation);
    }

    IEnumerator EnergyOneTimer()
    {
        yield return new WaitForSeconds(7f);
        // Many of these checks run at once, one per polling pass; only those firing at or after
        // Enery1End clear the flag.
        if (Time.time >= Enery1End) Enery1 = false;
    }

    IEnumerator EnergyTwoTimer()
    {

        yield return new WaitForSeconds(7f);
        if (Time.time >= Enery2End) Enery2 = false;
    }

    IEnumerator EnergyThreeTimer()
    {

        yield return new WaitForSeconds(7f);
        if (Time.time >= Enery3End) Enery3 = false;
    }


    IEnumerator EnergyFourTimer()
    {
        yield return new WaitForSeconds(7f);
        if (Time.time >= Enery4End) Enery4 = false;
    }
    IEnumerator Fliker()
    {
        // Flashes FlikerLight for 0.1 s on each egg; overlapping flashes can switch it off early.
        FlikerLight.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        FlikerLight.SetActive(false);
    }
}
