using UnityEngine;

public class textcheck : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    private void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            // A missing key reads 0. The stored 1 keeps the hint from showing again across
            // sessions and reloads.
            if (PlayerPrefs.GetInt("onetimeforhint") == 0)
            {
                UIManager.instance.hint3();
                PlayerPrefs.SetInt("onetimeforhint", 1);
            }
        }
    }
}
