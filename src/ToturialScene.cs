using UnityEngine;
using UnityEngine.UI;

public class ToturialScene : MonoBehaviour {

    public GameObject nextButton;

    // Use this for initialization
    void Start()
    {
        Invoke("en", 2f);
    }

    // Update is called once per frame

    void LateUpdate()
    {
        // Eases timeScale toward zero; because deltaTime is scaled too, each step gets smaller.
        Time.timeScale = Mathf.Lerp(Time.timeScale, 0, Time.deltaTime * 0.75f); 
    }

    void en()
    {
        nextButton.SetActive(true);
    }

    public void Continue()
    {
        Application.LoadLevel("Scene1");
    }
}
