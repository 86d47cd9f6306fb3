/*
 * Fades this object's emission color between white and black in steps of 0.01 every 0.1 seconds,
 * so each half of the cycle takes about ten seconds. DayOrNight picks the direction from r. Day
 * and Night each restart themselves until they pass their limit, then hand control back to
 * DayOrNight.
 */
using UnityEngine;
using System.Collections;
public class EnvChange : MonoBehaviour
{
    public Material mat;
    private Material mymat;
    private Color c;
    private float r = 1;
    private float g = 1;
    private float b = 1;
    public float value;
    public GameObject quad;

    void Awake()
    {
        // Reading .material gives this renderer its own material instance, so the fade does not
        // change other objects that share mat.
        mymat = GetComponent<Renderer>().material;
        mymat.DisableKeyword("_EmissionColor");
        mymat.SetColor("_EmissionColor", new Vector4(r,g,b));
        mymat.EnableKeyword("_EmissionColor");

        StartCoroutine("DayOrNight");
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        value += 0.01f;
    }
    IEnumerator DayOrNight()
    {

        yield return new WaitForSeconds(0.1f);
        // r starts at 1, so the first cycle runs Night.
        if (r >= 1)
        {
            StartCoroutine("Night");
        }
        else if (r <= 0)
        {
            StartCoroutine("Day");
        }
    }
    IEnumerator Day()
    {
        yield return new WaitForSeconds(0.1f);
        if (r < 1)
        {
            r += 0.01f;
            g += 0.01f;
            b += 0.01f;
            
            mymat.SetColor("_EmissionColor", new Vector4(r,g,b));
            StartCoroutine("Day");
        }

        else
        {
            StartCoroutine("DayOrNight");
        }
    }
    IEnumerator Night()
    {
        yield return new WaitForSeconds(0.1f);
        // Stops once r drops below 0, so it ends a little under zero before DayOrNight turns it around.
        if (r >= 0)
        {
            r -= 0.01f;
            g -= 0.01f;
            b -= 0.01f;
            
            mymat.SetColor("_EmissionColor", new Vector4(r,g,b));
            StartCoroutine("Night");
        }
        else
        {
            StartCoroutine("DayOrNight");
        }
    }
}
