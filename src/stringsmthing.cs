using UnityEngine;
using UnityEngine.UI;

public class stringsmthing : MonoBehaviour
{
    public Text helloText;
    private string helloString;
    // Start is called before the first frame update
    void Start()
    {
        helloString = "helloWorld";
    }

    // Update is called once per frame
    void Update()
    {
        // Rewritten every frame, so any other change to this label is replaced on the next frame.
        helloText.text = helloString;
    }
}
