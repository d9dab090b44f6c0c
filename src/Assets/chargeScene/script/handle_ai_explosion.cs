/*
 * Spawns an explosion effect at the first contact point whenever this object collides. Layer 10
 * gets the big prefab, layer 14 gets the normal one, and any other layer spawns nothing.
 */
using UnityEngine;

public class handle_ai_explosion : MonoBehaviour {

    public GameObject explosionPrefab;
    public GameObject explosionPrefab_big;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnCollisionEnter(Collision collision)
    {
        if (collision.contacts.Length == 0)
        {
            return;
        }
        // 大爆炸

        if (collision.contacts[0].otherCollider.gameObject.layer == 10)
        {
            ContactPoint contact = collision.contacts[0];
            // Turns the effect so that its up axis follows the contact normal.
            Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 position = contact.point;
            Instantiate(explosionPrefab_big, position, rotation);
        }
        else if (collision.contacts[0].otherCollider.gameObject.layer == 14)
        {
            ContactPoint contact = collision.contacts[0];
            Quaternion rotation = Quaternion.FromToRotation(Vector3.up, contact.normal);
            Vector3 position = contact.point;
            Instantiate(explosionPrefab, position, rotation);
        }
    }
}
