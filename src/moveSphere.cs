/*
 * Pushes a sphere's rigidbody along world X and Z from WASD input. Update sets a force when a key
 * goes down and clears it once no key is held, and FixedUpdate applies it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class moveSphere : MonoBehaviour
{

    public Rigidbody sphereRB;
    private const KeyCode W = KeyCode.W;
    private const KeyCode A = KeyCode.A;
    private const KeyCode S = KeyCode.S;
    private const KeyCode D = KeyCode.D;
    private float forwardForce;
    private float sidewaysForce;
    bool noPressingAnything;

    [Range(0.0f, 1.0f)]
    public float slowDownSpeed;

    void Start()
    {
        // Start overwrites any value set in the Inspector.
        slowDownSpeed = 0.9f;
        noPressingAnything = false;

        forwardForce = sidewaysForce = 0.0f;
    }

    void Update()
    {
        // Each key press replaces both forces, so only the latest direction pushes, and holding
        // any key keeps it.
        if (Input.GetKeyDown(KeyCode.W))
        {
            sidewaysForce = 0.0f;
            forwardForce = 500.0f;
        }

        if (Input.GetKeyDown(KeyCode.A))
        {
            forwardForce = 0.0f;
            sidewaysForce = -500.0f;
        }

        if (Input.GetKeyDown(KeyCode.S))
        {
            sidewaysForce = 0.0f;
            forwardForce = -500.0f;
        }

        if (Input.GetKeyDown(KeyCode.D))
        {
            forwardForce = 0.0f;
            sidewaysForce = 500.0f;
        }

        if (!Input.anyKey)
        {
            sidewaysForce = forwardForce = 0.0f;
            noPressingAnything = true;
        }
        else
        {
            noPressingAnything = false;
        }

    }

    void FixedUpdate ()
    {
        // Inside FixedUpdate, deltaTime is the fixed step, so 500 gives 10 per step at the default
        // 0.02 s.
        sphereRB.AddForce(sidewaysForce * Time.deltaTime, 0, forwardForce * Time.deltaTime);
        if(noPressingAnything)
        {
        }
    }
}
