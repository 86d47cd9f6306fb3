using UnityEngine;

public class EneryDestoyer : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Clears clouds, knives, eggs and birds that reach this trigger, so they are removed
    /// offscreen.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Cloud" || other.gameObject.tag == "Knife" || other.gameObject.tag == "egg")
        {
            Destroy(other.gameObject);
        }
        if (other.gameObject.tag == "Bird" || other.gameObject.tag == "Bird2")
        {
            Destroy(other.gameObject);
        }
    }
}
