/*
 * Logs a console message naming the kind of traffic vehicle this object collides with, chosen by
 * the hit object's exact name from PCar01 to PCar10. Only the PCar10 case depends on speed: it
 * reads the RCCCarControllerV2 on this same object and compares it against 120.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CollisionWithTraffic : MonoBehaviour
{
    // NO USE
    public GameObject t01;
    /// <summary>
    /// Static, so a single value is shared by every instance of this class, starting at 0.
    /// </summary>
    public static float SpeedForTrigger =  0;
    float Speed;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
     void OnCollisionEnter (Collision col) 
    {
        if(col.gameObject.name == "PCar01")
        {
            Debug.Log("Collided with van");
        }
        // Pickup
        if(col.gameObject.name == "PCar02")
        {
            Debug.Log("Collided with pickup");
        }
        // Bus
        if(col.gameObject.name == "PCar03")
        {
            Debug.Log("Collided with bus");
        }
        // Sedan
        if (col.gameObject.name == "PCar04")
        {
            Debug.Log("Collided with Sedan");
        }
        if (col.gameObject.name == "PCar05")
        {
            Debug.Log("Collided with Truck");
        }
        // FordGT
        if (col.gameObject.name == "PCar06")
        {
            Debug.Log("Collided with Ford GT");
        }
        // Aventador
        if (col.gameObject.name == "PCar07")
        {
            Debug.Log("Collided with Sports Car");
        }
        // Muscle Car
        if (col.gameObject.name == "PCar08")
        {
            Debug.Log("Collided with Muscle Car");
        }
        // BMW M3
        if (col.gameObject.name == "PCar09")
        {
            Debug.Log("Collided with Black Car");
        }
        // Blue Muscle Car
        if (col.gameObject.name == "PCar10")
        {
            // The controller is fetched from this GameObject on every matching collision. The test
            // is strict, so a speed of exactly 120 logs "Not Enough Speed!".
            if(gameObject.GetComponent<RCCCarControllerV2>().speed > 120)
            {
                Debug.Log("Collided with Blue Car");
            }
            else
            {
                Debug.Log("Not Enough Speed!");
            }
        }
    }
    
    /// <summary>
    /// Waits three seconds of scaled time and then deactivates the Inspector-assigned t01 object.
    /// </summary>
    IEnumerator t01Hide()
    {
        yield return new WaitForSeconds(3);
        t01.SetActive(false);
        
    }
}
