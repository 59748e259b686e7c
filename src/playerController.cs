/*
 * Moves the character by writing its transform position from WASD at a fixed speed and mirrors its
 * X scale to face its travel. It jumps with a rigidbody impulse when space is held and a downward
 * raycast finds ground.
 */
using UnityEngine;

public class playerController : MonoBehaviour

{
    float distToGround;

    float jumpForce = 5.0f;

    int speed;
    int gravity;


    private Rigidbody ourRB;
    // Start is called before the first frame update
    void Start()
    {
        // Half the collider's height, measured from its centre to its bottom.
        distToGround = GetComponent<Collider>().bounds.extents.y;

        ourRB = GetComponent<Rigidbody>();

        gravity = 10;
        speed = 7;

    }

    // Update is called once per frame
    void Update()
    {
        // The checks are independent, so held keys combine. D and A move along +Z and -Z, W and S
        // along -X and +X, at 7 units per second.
        if(Input.GetKey("d"))
        {
            if(transform.localScale.x < 0)
            {
                transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
            }
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + speed * Time.deltaTime);
        }

        if(Input.GetKey("w"))
        {
            if(transform.localScale.x < 0)
            {
                transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
            }
            transform.position = new Vector3(transform.position.x - speed * Time.deltaTime, transform.position.y, transform.position.z);
        }

        if(Input.GetKey("s"))
        {
            if(transform.localScale.x < 0)
            {
                transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
            }
            transform.position = new Vector3(transform.position.x + speed * Time.deltaTime, transform.position.y, transform.position.z);
        }
        
        if(Input.GetKey("a"))
        {
            // Only A makes X scale negative, and every other key restores it to positive.
            if(transform.localScale.x > 0)
            {
                transform.localScale = new Vector3(transform.localScale.x * -1, transform.localScale.y, transform.localScale.z);
            }
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - speed * Time.deltaTime);
        }

    }

    void FixedUpdate()
    {
        if(Input.GetKey("space") && isgrounded())
        {
            ourRB.AddForce(transform.up * jumpForce, ForceMode.Impulse);
        }
    }

    bool isgrounded()
    {
        // The ray reaches 0.1 past the collider's bottom, so a small gap below still counts as
        // grounded.
        return Physics.Raycast(transform.position, -Vector3.up, distToGround + 0.1f);
    }
}
