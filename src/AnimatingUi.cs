/*
 * Spawns a copy of Star after a tiny wait and then restarts the same coroutine, so stars keep
 * appearing about once a frame for as long as this object lives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimatingUi : MonoBehaviour
{

    public GameObject Star;
    public GameObject P1;
    public GameObject P2;
    public GameObject p3;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(InstantStar());

    }

    // Update is called once per frame
    void Update()
    {

    }
    IEnumerator InstantStar()
    {
        yield return new WaitForSeconds(0.0001f);
        Instantiate(Star);
        StartCoroutine(InstantStar());
    }
}
