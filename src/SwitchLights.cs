/*
 * Turns off both assigned light objects when a collider tagged Player enters this trigger; Switch
 * can also be called directly.
 */
using UnityEngine;

public class SwitchLights : MonoBehaviour
{

    public GameObject SwitchedLight1;
    public GameObject SwitchedLight2;

    public void Switch()
    {
        SwitchedLight1.SetActive(false);
        SwitchedLight2.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            Switch();
        }
    }

}
