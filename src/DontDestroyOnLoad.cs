/*
 * Keeps this object alive across scene loads; each frame, an object named 1St destroys itself when
 * Find returns a different 1St.
 */
using UnityEngine;

public class DontDestroyOnLoad : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(transform.gameObject);
    }

    void Update()
    {
        GameObject What = GameObject.Find("1St");
        if (What)
        {
            if (gameObject.name == "1St" && What != this.gameObject)
            {
                DestroyObject(this.gameObject);
            }
        }
    }
}
