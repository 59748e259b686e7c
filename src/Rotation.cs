using UnityEngine;

public class Rotation : MonoBehaviour
{
    float originalX;

    public GameObject Fan;

    // Start is called before the first frame update
    void Start()
    {
        originalX = transform.position.x;
    }

    // Update is called once per frame
    void Update()
    {
        // 300 degrees per second about -z, independent of frame rate.
        transform.Rotate(Vector3.back, 300 * Time.deltaTime);
    }

}
