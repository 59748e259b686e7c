/*
 * Moves the object back and forth between its starting position and the endP transform, easing
 * toward the current target each frame and switching targets once it is within 0.1 units.
 */
using UnityEngine;

public class Rotate_Towards : MonoBehaviour
{

    public Transform endP;

    private Vector3 startP;
    private bool hasReachedEnd;
    private float movementSpeed;

    // Start is called before the first frame update
    void Start()
    {
        movementSpeed = 1.0f;
        hasReachedEnd = false;
        startP = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if(!hasReachedEnd)
        {
            transform.position = Vector3.Lerp(transform.position, endP.position, movementSpeed * Time.deltaTime);
        }
        else
        {
            transform.position = Vector3.Lerp(transform.position, startP, movementSpeed * Time.deltaTime);
        }

        // Lerp by speed times deltaTime covers a fraction of the remaining gap each frame, about
        // 1.7% at 60 fps, so motion slows near the target and only this threshold flips direction.
        if(Vector3.Distance(transform.position,endP.position) < 0.1f)
        {
            hasReachedEnd = true;
        }
        if(Vector3.Distance(transform.position, startP) < 0.1f)
        {
            hasReachedEnd = false;
        }
        
    }
}
