/*
 * Runs a short-lived fire. Start snaps it to height -11.27 with no rotation and starts FireMe,
 * which burns for five seconds and stops five seconds later, then destroys the object. Update
 * makes every child particle emitter follow SetOnFire.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FlamCont : MonoBehaviour
{

    public bool SetOnFire;

    ParticleEmitter[] fires;
    simpleLife Life;

    bool Seted=false;
    // Use this for initialization
    void Start()
    {
        fires = gameObject.GetComponentsInChildren<ParticleEmitter>();
        StartCoroutine(FireMe());

		transform.position = new Vector3(transform.position.x, -11.27f ,0);
		transform.eulerAngles =new Vector3 (0,0,0);


    }

    // Update is called once per frame
    void Update()
    {

        foreach (ParticleEmitter emitr in fires)
        {
            // The sorting layer is applied to every emitter on the first pass.
            if (!Seted)
            {
                emitr.GetComponent<Renderer>().sortingLayerName = "ForGround";
                emitr.GetComponent<Renderer>().sortingOrder = -3;
            }
                if (SetOnFire)
            {

                emitr.emit = true;
            }
            else
            {

                emitr.emit = false;
            }

        }
        Seted = true;
    }
    IEnumerator FireMe()
    {
        SetOnFire=true;
        yield return new WaitForSeconds(5);
        SetOnFire = false;
        yield return new WaitForSeconds(5);
        // The object is gone ten seconds after Start.
        Destroy(gameObject);

    }

    /// <summary>
    /// Unity calls this each physics step the other collider stays inside, so a target in a burning
    /// fire keeps taking hits until it leaves.
    /// </summary>
    void OnTriggerStay2D(Collider2D Other)
    {
        Life = Other.GetComponent<simpleLife>();

        if (Life && SetOnFire)
        {
            Life.ohh = 0.3f;
            Life.lifeHit();
        }
    }
}
