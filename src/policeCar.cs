/*
 * Animates a police car. Update alternates two light objects about every 0.3 seconds. A collision
 * with any of eleven named cars spawns an explosion, shows a bonus object for two seconds and, on
 * the first such hit only, cuts to a second camera for two seconds. Start resets the CameraSeen
 * PlayerPrefs key to 0, so the camera cut can happen once after each start, and the key is set to
 * 1 as soon as the cut begins. Each collision branch repeats the same steps and differs only in
 * the car name it matches.
 */
using UnityEngine;
using System.Collections;

public class policeCar : MonoBehaviour {
    public GameObject light01;
    public GameObject light02;
    public GameObject CameraMain;
    public GameObject Camera01;
    public GameObject explosionEffect;
    public GameObject Bonus;
    public GameObject resetPoliceCar;
    /// <summary>
    /// Countdown to the next light swap; Update resets it to 0.3 after each swap, so a value set in
    /// the inspector only changes the first delay.
    /// </summary>
    public float timer = 0.3f;
    /// <summary>
    /// At 1 the next swap turns light01 off and light02 on and then stores 0; at 0 the next swap
    /// does the reverse.
    /// </summary>
    private int showLight = 1;
	// Use this for initialization
	void Start () {
        // Kept in PlayerPrefs rather than in a field, so every policeCar in the scene shares it;
        // once any of them triggers the camera cut, the others skip it.
        PlayerPrefs.SetInt("CameraSeen",0);
	}
	
	// Update is called once per frame
	void Update () {
        // The swap happens on the first frame after the timer drops below zero; any leftover
        // negative time is dropped rather than carried into the next interval.
        timer -= Time.deltaTime;
        if (timer < 0)
        {
            if (showLight == 1)
            {
                light01.SetActive(false);
                light02.SetActive(true);
                showLight = 0;
            }
            else if (showLight == 0)
            {
                light01.SetActive(true);
                light02.SetActive(false);
                 showLight = 1;
            }
            timer = 0.3f;
        }

	}

    void OnCollisionEnter(Collision col)
    {
        // The match is an exact, case-sensitive name test; the explosion clone is placed at this
        // car's position and rotation, and this script never destroys it.
        if (col.gameObject.name == "Car01")
        {   
            Instantiate(explosionEffect,transform.position,transform.rotation);
            Bonus.SetActive(true);
            StartCoroutine(bonusShow());
            // The check and the set happen in the same branch, so only the first matching hit
            // after Start moves the camera.
            if (PlayerPrefs.GetInt("CameraSeen") == 0)
            {
                StartCoroutine(CameraMove());
                PlayerPrefs.SetInt("CameraSeen", 1);
            }

        }
        if (col.gameObject.name == "car02")
        {
            Instantiate(explosionEffect, transform.position, transform.rotation);
            Bonus.SetActive(true);
            StartCoroutine(bonusShow());
            if (PlayerPrefs.GetInt("CameraSeen") == 0)
            {
                StartCoroutine(CameraMove());
                PlayerPrefs.SetInt("CameraSeen", 1);
            }
        }
        if (col.gameObject.name == "car03")
        {
            Instantiate(explosionEffect, transform.position, transform.rotation);
            Bonus.SetActive(true);
            StartCoroutine(bonusShow());
            if (PlayerPrefs.GetInt("CameraSeen") == 0)
            {
                StartCoroutine(CameraMove());
                PlayerPrefs.SetInt("CameraSeen", 1);
            }
        }
        if (col.gameObject.name == "car04")
        {
            Instantiate(explosionEffect, transform.position, transform.rotation);
            Bonus.SetActive(true);
            StartCoroutine(bonusShow());
            if (PlayerPrefs.GetInt("CameraSeen") == 0)
            {
                StartCoroutine(CameraMove());
                PlayerPrefs.SetInt("CameraSeen", 1);
            }
        }
        if (col.gameObject.name == "car05")
        {
            Instantiate(explosionEffect, transform.position, transform.rotation);
            Bonus.SetActive(true);
            StartCoroutine(bonusShow());
            if (PlayerPrefs.GetInt("CameraSeen") == 0)
            {
                StartCoroutine(CameraMove());
                PlayerPrefs.SetInt("CameraSeen", 1);
            }
        }
        if (col.gameObject.name == "car06")
        {
            Instantiate(explosionEffect, transform.position, transform.rotation);
            Bonus.SetActive(true);
            StartCoroutine(bonusShow());
            if (PlayerPrefs.GetInt("CameraSeen") == 0)
            {
                StartCoroutine(CameraMove());
                PlayerPrefs.SetInt("CameraSeen", 1);
            }
        }
        if (col.gameObject.name == "car07")
        {
            Instantiate(explosionEffect, transform.position, transform.rotation);
            Bonus.SetActive(true);
            StartCoroutine(bonusShow());
            if (PlayerPrefs.GetInt("CameraSeen") == 0)
            {
                StartCoroutine(CameraMove());
                PlayerPrefs.SetInt("CameraSeen", 1);
            }
        }
        if (col.gameObject.name == "car08")
        {
            Instantiate(explosionEffect, transform.position, transform.rotation);
            Bonus.SetActive(true);
            StartCoroutine(bonusShow());
            if (PlayerPrefs.GetInt("CameraSeen") == 0)
            {
                StartCoroutine(CameraMove());
                PlayerPrefs.SetInt("CameraSeen", 1);
            }
        }
        if (col.gameObject.name == "car09")
        {
            Instantiate(explosionEffect, transform.position, transform.rotation);
            Bonus.SetActive(true);
            StartCoroutine(bonusShow());
            if (PlayerPrefs.GetInt("CameraSeen") == 0)
            {
                StartCoroutine(CameraMove());
                PlayerPrefs.SetInt("CameraSeen", 1);
            }
        }
        if (col.gameObject.name == "car10")
        {
            Instantiate(explosionEffect, transform.position, transform.rotation);
            Bonus.SetActive(true);
            StartCoroutine(bonusShow());
            if (PlayerPrefs.GetInt("CameraSeen") == 0)
            {
                StartCoroutine(CameraMove());
                PlayerPrefs.SetInt("CameraSeen", 1);
            }
        }
        if (col.gameObject.name == "car11")
        {
            Instantiate(explosionEffect, transform.position, transform.rotation);
            Bonus.SetActive(true);
            StartCoroutine(bonusShow());
            if (PlayerPrefs.GetInt("CameraSeen") == 0)
            {
                StartCoroutine(CameraMove());
                PlayerPrefs.SetInt("CameraSeen", 1);
            }
        }
       
    }

    IEnumerator CameraMove()
    {
        // Swaps which camera object is active for two seconds and then restores CameraMain.
        CameraMain.SetActive(false);
        Camera01.SetActive(true);
        yield return new WaitForSeconds(2);
        CameraMain.SetActive(true);
        Camera01.SetActive(false);
    }
    /// <summary>
    /// Each hit starts its own timer, so with hits less than two seconds apart, the earlier timer
    /// hides Bonus before two seconds have passed since the later hit.
    /// </summary>
    IEnumerator bonusShow()
    {
        yield return new WaitForSeconds(2);
        Bonus.SetActive(false);
    }
}
