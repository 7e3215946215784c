/*
 * Rewards collisions with police cars. Each physics collision with an object named police01 to
 * police11 adds 50 to the stored LevelBonus preference. It also starts a timer that deactivates
 * the matching p01 to p11 object three seconds later. The bonus lives in PlayerPrefs and is shared
 * with other scripts; the countdown script resets it to zero when time runs out. Names must match
 * exactly, and any other collision is ignored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CollisionWithPoliceCar02 : MonoBehaviour {

	/// <summary>
	/// Objects hidden by the matching pNNHide coroutines: p01 pairs with police01, p02 with
	/// police02, and so on. Each must be assigned before its police car is hit.
	/// </summary>
	public GameObject p01;
	public GameObject p02;
	public GameObject p03;
	public GameObject p04;
	public GameObject p05;
	public GameObject p06;
	public GameObject p07;
	public GameObject p08;
	public GameObject p09;
	public GameObject p10;
	public GameObject p11;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Every contact start counts, so hitting the same police car twice before it is hidden pays
	/// twice. With LevelBonus at 100, two hits on police03 leave it at 200 and start two hide
	/// timers. A missing key reads as 0, so the first hit stores 50.
	/// </summary>
	void OnCollisionEnter(Collision col){

		if(col.gameObject.name == "police01"){
			PlayerPrefs.SetFloat("LevelBonus",PlayerPrefs.GetFloat("LevelBonus")+50);
			StartCoroutine (p01Hide());
		}

		
		if(col.gameObject.name == "police02"){
			PlayerPrefs.SetFloat("LevelBonus",PlayerPrefs.GetFloat("LevelBonus")+50);
			StartCoroutine (p02Hide());
		}

		
		if(col.gameObject.name == "police03"){
			PlayerPrefs.SetFloat("LevelBonus",PlayerPrefs.GetFloat("LevelBonus")+50);
			StartCoroutine (p03Hide());
		}

		
		if(col.gameObject.name == "police04"){
			PlayerPrefs.SetFloat("LevelBonus",PlayerPrefs.GetFloat("LevelBonus")+50);
			StartCoroutine (p04Hide());
		}

		
		if(col.gameObject.name == "police05"){
			PlayerPrefs.SetFloat("LevelBonus",PlayerPrefs.GetFloat("LevelBonus")+50);
			StartCoroutine (p05Hide());
		}

		
		if(col.gameObject.name == "police06"){
			PlayerPrefs.SetFloat("LevelBonus",PlayerPrefs.GetFloat("LevelBonus")+50);
			StartCoroutine (p06Hide());
		}

		
		if(col.gameObject.name == "police07"){
			PlayerPrefs.SetFloat("LevelBonus",PlayerPrefs.GetFloat("LevelBonus")+50);
			StartCoroutine (p07Hide());
		}

		
		if(col.gameObject.name == "police08"){
			PlayerPrefs.SetFloat("LevelBonus",PlayerPrefs.GetFloat("LevelBonus")+50);
			StartCoroutine (p08Hide());
		}

		
		if(col.gameObject.name == "police09"){
			PlayerPrefs.SetFloat("LevelBonus",PlayerPrefs.GetFloat("LevelBonus")+50);
			StartCoroutine (p09Hide());
		}

		
		if(col.gameObject.name == "police10"){
			PlayerPrefs.SetFloat("LevelBonus",PlayerPrefs.GetFloat("LevelBonus")+50);
			StartCoroutine (p10Hide());
		}

		
		if(col.gameObject.name == "police11"){
			PlayerPrefs.SetFloat("LevelBonus",PlayerPrefs.GetFloat("LevelBonus")+50);
			StartCoroutine (p11Hide());
		}
	}
	/// <summary>
	/// Waits three seconds of scaled game time, then deactivates p01. The coroutine runs on this
	/// component, so deactivating this object before then stops it.
	/// </summary>
	IEnumerator p01Hide(){
		yield return new WaitForSeconds(3);
		p01.SetActive(false);
	}
	IEnumerator p02Hide(){
		yield return new WaitForSeconds(3);
		p02.SetActive(false);
	}
	IEnumerator p03Hide(){
		yield return new WaitForSeconds(3);
		p03.SetActive(false);
	}
	IEnumerator p04Hide(){
		yield return new WaitForSeconds(3);
		p04.SetActive(false);
	}
	IEnumerator p05Hide(){
		yield return new WaitForSeconds(3);
		p05.SetActive(false);
	}

	IEnumerator p06Hide(){
		yield return new WaitForSeconds(3);
		p06.SetActive(false);
	}
	IEnumerator p07Hide(){
		yield return new WaitForSeconds(3);
		p07.SetActive(false);
	}
	IEnumerator p08Hide(){
		yield return new WaitForSeconds(3);
		p08.SetActive(false);
	}
	IEnumerator p09Hide(){
		yield return new WaitForSeconds(3);
		p09.SetActive(false);
	}
	IEnumerator p10Hide(){
		yield return new WaitForSeconds(3);
		p10.SetActive(false);
	}
	IEnumerator p11Hide(){
		yield return new WaitForSeconds(3);
		p11.SetActive(false);
	}

}
