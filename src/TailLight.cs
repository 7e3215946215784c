/*
 * Mirrors the static TailLightOnOff flag onto eleven tail light objects every frame: 1 turns them
 * all on and 0 turns them all off. Because the flag is static, any script can switch every car's
 * lights by writing it, and the change shows on the next Update.
 */
using UnityEngine;

public class TailLight : MonoBehaviour {
    public GameObject car01TailLight;
    public GameObject car02TailLight;
    public GameObject car03TailLight;
    public GameObject car04TailLight;
    public GameObject car05TailLight;
    public GameObject car06TailLight;
    public GameObject car07TailLight;
    public GameObject car08TailLight;
    public GameObject car09TailLight;
    public GameObject car10TailLight;
    public GameObject car11TailLight;
    /// <summary>
    /// Any value other than 0 or 1 leaves the lights as they were last set; the flag starts at 0,
    /// so the lights begin off.
    /// </summary>
    public static int TailLightOnOff = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    // Reapplied every frame, so while the flag is 0 or 1, a light switched by other code is
	    // set back on the next Update.
	    if(TailLightOnOff == 1)
        {
            car01TailLight.SetActive(true);
            car02TailLight.SetActive(true);
            car03TailLight.SetActive(true);
            car04TailLight.SetActive(true);
            car05TailLight.SetActive(true);
            car06TailLight.SetActive(true);
            car07TailLight.SetActive(true);
            car08TailLight.SetActive(true);
            car09TailLight.SetActive(true);
            car10TailLight.SetActive(true);
            car11TailLight.SetActive(true);
        } else if(TailLightOnOff == 0)
        {
            car01TailLight.SetActive(false);
            car02TailLight.SetActive(false);
            car03TailLight.SetActive(false);
            car04TailLight.SetActive(false);
            car05TailLight.SetActive(false);
            car06TailLight.SetActive(false);
            car07TailLight.SetActive(false);
            car08TailLight.SetActive(false);
            car09TailLight.SetActive(false);
            car10TailLight.SetActive(false);
            car11TailLight.SetActive(false);
        }
	}
}
