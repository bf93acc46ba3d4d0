/*
 * Types a level briefing one character at a time. Start picks the message from the "level" key in
 * PlayerPrefs, clears the label and starts the TypeText coroutine, which appends a character,
 * plays the optional click sound and waits before the next one.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TypeWriter : MonoBehaviour
{

    /// <summary>
    /// Seconds between characters; each character also waits one extra frame, so the real pause is
    /// slightly longer.
    /// </summary>
    public float letterPause = 0.2f;
    public AudioClip typeSound1;
    public string message;
    public Text textComp;

    void Start()
    {  
        // Only Scene1 to Scene5 have briefings here; for any other key, message keeps whatever was
        // set on the component.
        if(PlayerPrefs.GetString("level")=="Scene1")
        {
            print("dfkjsdkfjksd");
            message = "Chase and destroy enemy's Fighter Jet heading towards \n the border of his country. He attacked our \n base camp as a result of which our 17 soldiers \n are dead. Destroy him in 120 seconds before it \n enters into the premises of his country."; 
        }
        else if (PlayerPrefs.GetString("level") == "Scene2")
        {
            message = "2 enemy's Fighter Jets are escaping after destroying \n60% of our airbase. Luckily our Air Force Commander is \nsafe. Destroy them and make sure that their country \nmates will see their jets wreckage in the news."; 
        }

        else if (PlayerPrefs.GetString("level") == "Scene3")
        {
            message = "Eliminate the wandering jet in our country's perimeter, you\n have only 100 seconds to do that. So be"+"\n quick before it vanishes."; 
        }

        else if (PlayerPrefs.GetString("level") == "Scene4")
        {
            message = "We have spotted 2 jets in out north-east area\n, they are going back after doing some flight \nanalysis over the area. Destroy them before they even\n knew that we have spotted them You have 100 seconds\n to do that."; 
        }
        else if (PlayerPrefs.GetString("level") == "Scene5")
        {
            message = "Our city population is under terrorists attack, they hijacked one \n of our jet and now they are using it to kill the\n innocent people by firing missiles over the city.\n Chase and show them that we are the guardians \nof this country."; 
        }

        // Cleared first so the coroutine types onto an empty label instead of appending to earlier
        // text.
        textComp.text = string.Empty;
        StartCoroutine(TypeText ());
    }

    void Update()
    {}

    IEnumerator TypeText () {
        foreach (char letter in message.ToCharArray())
        {
            textComp.text += letter;
            // The clip plays at the world origin, so its loudness depends on how far the listener
            // is from that point.
            if (typeSound1)
            AudioSource.PlayClipAtPoint(typeSound1, new Vector3(0, 0, 0));
            yield return 0;
            yield return new WaitForSeconds (letterPause);
        }
    }
}
