/*
 * Counts timer down each frame and shows it as minutes:seconds in a Text found by tag "t". At zero
 * it reports a timed-out game over to the object tagged "s" and disables itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {
    public float  timer;
    public Text timeval;
    public bool size = false;
    public Vector3 scale;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if (timeval != null)
        {
            if (size)
            {
                transform.localScale += scale;
                size = false;
            }
            timer -= Time.deltaTime;
            // For example 125.4 rounds to 125 and shows as 2:5, since seconds are not padded.
            int rounded = Mathf.RoundToInt(timer);
            int minutes = rounded / 60;
            int seconds = rounded % 60;

            if(timer>=0)
            timeval.text = minutes + ":" +
           seconds;

            if (timer <= 0)
                GameObject.FindGameObjectWithTag("s").GetComponent<playerrespwan>().GameOver(false,"time");
            enabled = timer > 0;
        }
        else {
            timeval = GameObject.FindGameObjectWithTag("t").GetComponent<Text>();
        }


	}
}
