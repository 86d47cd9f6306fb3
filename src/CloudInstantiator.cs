/*
 * Spawns a cloud at CloudPos every 4 seconds. Because the game-over check comes after spawning,
 * one more cloud still appears after game over, and then the loop stops for good.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CloudInstantiator : MonoBehaviour
{
    public GameObject Cloud;
    public Transform CloudPos;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(InstantiateCloud());
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator InstantiateCloud()
    {
        yield return new WaitForSeconds(4);

        Instantiate(Cloud, CloudPos.transform.position, transform.rotation);
        if (!LevelHandler.Gameover)
        {

            StartCoroutine(InstantiateCloud());
        }

    }
}
