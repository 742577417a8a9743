/*
 * Sizes its own trigger sphere to a 7-unit warning radius on Awake and shows a warning while a
 * Player-tagged collider is inside it. On detonate() it waits waitdetonate seconds, then spawns
 * the explosion prefab and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class remotebomb : MonoBehaviour {

	public Transform explosion;
	public float radius;
	public float waitdetonate = 0.8f;
	public float blastForce = 15f;
	public float hitpoints = 50f;
	public LayerMask blastMask;
	private Collider hitCollider;
	private Rigidbody hitRigidbody;
	public SphereCollider WarningCollider;

	void Awake()
	{
		
		WarningCollider = gameObject.GetComponent<SphereCollider>();
		// This overwrites any inspector value for radius, so the trigger and the editor gizmo use
		// the same size at runtime.
		radius = 7f;
		WarningCollider.radius = radius;
		WarningCollider.isTrigger = true;

	}

	// Use this for initialization
	void Start ()
	{
	
		
	}

	void OnDrawGizmos(){
		Gizmos.DrawWireSphere (transform.position, radius);
	}

	public void detonate()
	{
		StartCoroutine(explode(waitdetonate));
	

	}

	IEnumerator explode(float waittime)
	{
		// If the object is destroyed during this wait, the coroutine stops and no explosion
		// spawns.
		yield return new WaitForSeconds (waittime);
		Instantiate (explosion, transform.position, transform.rotation);
		Destroy (gameObject);
	}

	public void Damage(float damage)
	{
		// Nothing in this class reads hitpoints after lowering them.
		hitpoints -= damage;
	}
		
	void OnTriggerEnter(Collider other)
	{
		Debug.Log ("other name ==" + other.gameObject.name);
		if (other.gameObject.tag == "Player") {
			RuntimeNotification.share.ShowRunTimeNotification ("Run away you are in range of Bomb");
		} 
			
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			RuntimeNotification.share.HideRunTimeNotification ();
		} 

	}
}
