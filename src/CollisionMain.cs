/*
 * When this object hits one of eleven cars, identified by exact GameObject name, it spawns an
 * explosion at the first contact point, oriented to the contact surface. If the saved car is
 * moving faster than a threshold tied to the car that was hit, it writes 1 to the
 * "InfinitGameOver" PlayerPrefs key. The controller whose speed is read is resolved once by
 * GetCarName, one second after Start, from the "Saved Car" index. The threshold comes from the car
 * that was hit, while the speed comes from the saved car. Those can be two different cars.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CollisionMain : MonoBehaviour
{
    // Gereksiz Unsurlar
    int score;
    /// <summary>
    /// Assigned in the Inspector. Each matching collision instantiates a new copy, and this class
    /// never destroys one, so every hit adds a separate instance to the scene.
    /// </summary>
    public GameObject explosionPrefab;

    /// <summary>
    /// Set only by GetCarName. Every collision branch compares against this controller's speed, so
    /// the value reflects the player's saved selection rather than the object that was struck.
    /// </summary>
    RCCCarControllerV2 carController;
    /// <summary>
    /// GameObject.Find matches an active object by exact name, so the lookup depends on the scene
    /// naming matching the strings in GetCarName.
    /// </summary>
    GameObject car;
    void Start()
    {
        // The car reference is resolved in a coroutine, so carController stays null for at least the
        // first second and a matching collision in that window would throw when reading its speed.
        StartCoroutine(GetCarName());
    }

    void Update()
    {
        
    }


    /// <summary>
    /// Name comparisons are exact and case-sensitive: "Car01" is capitalised and the rest start
    /// with lowercase "car". The thresholds rise in pairs: Car01 150, car02 and car03 155, car04
    /// and car05 160, car06 and car07 170, car08 and car09 175, car10 and car11 180. The ifs are
    /// independent but no name can match two of them, so at most one branch runs per collision.
    /// </summary>
    void OnCollisionEnter (Collision col) 
    {
        // PİKAP
        if(col.gameObject.name == "Car01")
        {
            // The first reported contact is used for placement. FromToRotation turns the prefab's
            // up axis onto the surface normal. For example, a normal of (1,0,0) tips the prefab 90
            // degrees so its up axis points along x.
            ContactPoint contact = col.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            Instantiate(explosionPrefab,pos, rot);
            
            // The comparison is strict, so a speed of exactly 150 leaves the key untouched while
            // 150.1 sets it. This code only ever writes 1, so repeated hits rewrite the same value
            // and nothing here clears it.
            if(carController.speed > 150)
            {
                PlayerPrefs.SetInt("InfinitGameOver", 1);
            }
            else
            {
                
            }
        }
        // VAN
        if(col.gameObject.name == "car02")
        {
            ContactPoint contact = col.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            Instantiate(explosionPrefab,pos, rot);
            
            // The van tier is the same as the next branch. A speed of 155 does not trigger, 155.5
            // does.
            if(carController.speed > 155)
            {
                PlayerPrefs.SetInt("InfinitGameOver", 1);
            }
            else
            {
                
            }
        }
        // SMARTCAR
        if(col.gameObject.name == "car03")
        {
            ContactPoint contact = col.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            Instantiate(explosionPrefab,pos, rot);
            
            if(carController.speed > 155)
            {
                PlayerPrefs.SetInt("InfinitGameOver", 1);
            }
            else
            {
                
            }
        }
        // Quattro
        if(col.gameObject.name == "car04")
        {
            ContactPoint contact = col.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            Instantiate(explosionPrefab,pos, rot);
            
            if(carController.speed > 160)
            {
                PlayerPrefs.SetInt("InfinitGameOver", 1);
            }
            else
            {
                
            }
        }
        // MERKUR
        if(col.gameObject.name == "car05")
        {
            ContactPoint contact = col.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            Instantiate(explosionPrefab,pos, rot);
            
            if(carController.speed > 160)
            {
                PlayerPrefs.SetInt("InfinitGameOver", 1);
            }
            else
            {
                
            }
        }
        // KOWEL
        if(col.gameObject.name == "car06")
        {
            ContactPoint contact = col.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            Instantiate(explosionPrefab,pos, rot);
            
            // Example: with car06 hit at a saved-car speed of 170 nothing is written, because 170
            // > 170 is false. At 171 the game-over key becomes 1.
            if(carController.speed > 170)
            {
                PlayerPrefs.SetInt("InfinitGameOver", 1);
            }
            else
            {
                
            }
        }
        // EleCar
        if(col.gameObject.name == "car07")
        {
            ContactPoint contact = col.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            Instantiate(explosionPrefab,pos, rot);
            
            if(carController.speed > 170)
            {
                PlayerPrefs.SetInt("InfinitGameOver", 1);
            }
            else
            {
                
            }  
        }
        // Type2
        if(col.gameObject.name == "car08")
        {
            ContactPoint contact = col.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            Instantiate(explosionPrefab,pos, rot);
            
            if(carController.speed > 175)
            {
                PlayerPrefs.SetInt("InfinitGameOver", 1);
            }
            else
            {
                
            }
        }
        // BMW M3 E30
        if(col.gameObject.name == "car09")
        {
            ContactPoint contact = col.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            Instantiate(explosionPrefab,pos, rot);
            
            if(carController.speed > 175)
            {
                PlayerPrefs.SetInt("InfinitGameOver", 1);
            }
            else
            {
                
            }
        }
        // Muscle Car
        if(col.gameObject.name == "car10")
        {
            ContactPoint contact = col.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            Instantiate(explosionPrefab,pos, rot);
            
            // This is the highest tier, shared with the branch after it. Only speeds above 180
            // trigger game over when car10 or car11 is hit.
            if(carController.speed > 180)
            {
                PlayerPrefs.SetInt("InfinitGameOver", 1);
            }
            else
            {
                
            }
        }
        // Muscle Car Blue
        if(col.gameObject.name == "car11")
        {
            ContactPoint contact = col.contacts[0];
            Quaternion rot = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 pos = contact.point;
            Instantiate(explosionPrefab,pos, rot);
            
            if(carController.speed > 180)
            {
                PlayerPrefs.SetInt("InfinitGameOver", 1);
            }
            else
            {
                
            }
        }

    }
    /// <summary>
    /// The coroutine runs once per Start. The index maps to the name in the collision branches
    /// shifted by one, so index N selects car N+1, e.g. index 4 finds "car05".
    /// </summary>
    IEnumerator GetCarName()
    {
        yield return new WaitForSeconds(1);
        // A missing key reads as 0, so with no saved choice Car01 is used. Values outside 0 to 10
        // match no branch and leave carController null.
        if (PlayerPrefs.GetInt("Saved Car") == 0)
        {
            car = GameObject.Find("Car01");
            carController = car.GetComponent<RCCCarControllerV2>();
        }
        else if(PlayerPrefs.GetInt("Saved Car") == 1)
        {
            // Each else-if calls PlayerPrefs.GetInt again, so an index late in the chain, such as
            // 10, reads the key eleven times before matching.
            car = GameObject.Find("car02");
            carController = car.GetComponent<RCCCarControllerV2>();
        }
        else if(PlayerPrefs.GetInt("Saved Car") == 2)
        {
            car = GameObject.Find("car03");
            carController = car.GetComponent<RCCCarControllerV2>();
        }
        else if(PlayerPrefs.GetInt("Saved Car") == 3)
        {
            car = GameObject.Find("car04");
            carController = car.GetComponent<RCCCarControllerV2>();
        }
        else if(PlayerPrefs.GetInt("Saved Car") == 4)
        {
            car = GameObject.Find("car05");
            carController = car.GetComponent<RCCCarControllerV2>();
        }
        else if(PlayerPrefs.GetInt("Saved Car") == 5)
        {
            car = GameObject.Find("car06");
            carController = car.GetComponent<RCCCarControllerV2>();
        }
        else if(PlayerPrefs.GetInt("Saved Car") == 6)
        {
            car = GameObject.Find("car07");
            carController = car.GetComponent<RCCCarControllerV2>();
        }
        else if(PlayerPrefs.GetInt("Saved Car") == 7)
        {
            car = GameObject.Find("car08");
            carController = car.GetComponent<RCCCarControllerV2>();
        }
        else if(PlayerPrefs.GetInt("Saved Car") == 8)
        {
            car = GameObject.Find("car09");
            carController = car.GetComponent<RCCCarControllerV2>();
        }
        else if(PlayerPrefs.GetInt("Saved Car") == 9)
        {
            car = GameObject.Find("car10");
            carController = car.GetComponent<RCCCarControllerV2>();
        }
        else if(PlayerPrefs.GetInt("Saved Car") == 10)
        {
            car = GameObject.Find("car11");
            carController = car.GetComponent<RCCCarControllerV2>();
        }
    }
    /// <summary>
    /// Waits two seconds and deactivates this GameObject, then waits two more before reactivating
    /// it, so the object is hidden for two seconds of scaled game time.
    /// </summary>
    IEnumerator HideShow()
    {
        yield return new WaitForSeconds(2);
        gameObject.SetActive(false);
        yield return new WaitForSeconds(2);
        gameObject.SetActive(true);
    }
}
