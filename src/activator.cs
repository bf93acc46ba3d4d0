using UnityEngine;

public class activator : MonoBehaviour
{
    public float tim;
    public GameObject ToActive;
    // Use this for initialization
    void Start()
    {
        // Turns ToActive on tim seconds after start, scaled by Time.timeScale.
        Invoke("Activate", tim);
    }

    // Update is called once per frame
    void Update()
    {

    }
    void Activate()
    {
        ToActive.SetActive(true);
    }
}
