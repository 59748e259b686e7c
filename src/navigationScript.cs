/*
 * Each frame the object closes 10 times deltaTime of its remaining gap to end, about a sixth at 60
 * fps.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class navigationScript : MonoBehaviour
{
    public Transform end;

    private Transform t1;
    private Transform t2;
    private Transform t3;

    void Start()
    {
        
    }

    void Update()
    {
        transform.position = Vector3.Lerp(transform.position, end.position, 10 * Time.deltaTime);
    }
}
