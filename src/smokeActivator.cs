/*
 * Turns on DamageSmoke once the DamageManager HP falls below 75% of its value at Start; 200
 * starting HP triggers it below 150. Nothing here turns it back off.
 */
using UnityEngine;

public class smokeActivator : MonoBehaviour {

    float startHP;

    public GameObject DamageSmoke;

    void Start()
    {

        startHP = gameObject.GetComponent<DamageManager>().HP;

    }

    void Update()
    {

        if (gameObject.GetComponent<DamageManager>().HP < startHP * 0.75f)
        {

            DamageSmoke.SetActive(true);
        }

    }

}
