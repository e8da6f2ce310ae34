/*
 * Watches a car's roll and contacts and reports outcomes to the scene's GamePlay object, which
 * Start looks up and every later handler uses. Update fails the level once when the car tips too
 * far. People the car touches either ride along or trigger a kill routine, depending on GamePlay's
 * first animation flag. Obstacle hits spawn a short-lived particle, vibrate the device and start
 * GamePlay's collision effect.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;
using System;
using Random = UnityEngine.Random;

public class CarGameplay : MonoBehaviour
{
    public GameObject partical_prefab;
    public GameObject partical_prefab2;
    bool ispartical, ispartical2;
    GameObject particalobject;
    GameObject particalobject2;
  
    GamePlay player_State;
    bool carActive;
    bool carDown;
    int peopleOnBus;
    GameObject objToSpawn;

    void Start()
    {
       
        player_State = (GamePlay)FindObjectOfType(typeof(GamePlay));
        ispartical = false;
    }
    void Update()
    {
        if (transform.eulerAngles.z < -40)
        {
            Debug.Log(transform.eulerAngles.z + " --" );
        }

        if (transform.eulerAngles.z > 40)
        {
            // eulerAngles.z lies between 0 and 360, so 90 fails the level while 320 (a lean of 40
            // degrees the other way) does not; carDown keeps levelFailed from being called every
            // frame.
            if (transform.eulerAngles.z < 280 && !carDown)
            {
                Debug.Log(transform.eulerAngles.z + " ++");
                carDown = true;
                player_State.levelFailed();

            }
          
           
        }
    }
    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == "people")
        {
            if (player_State.AnimationCheck[0])
            {

                // Parenting makes the person move with the car, and disabling the capsule stops it
                // from triggering again.
                collider.gameObject.transform.parent = gameObject.transform;
                collider.gameObject.GetComponent<CapsuleCollider>().enabled = false;
                Animation_control an = collider.gameObject.GetComponent<Animation_control>();
                StartCoroutine(an.changeanimation(an.animName));
              
            }
            else
            {

                StartCoroutine(player_State.killedPeople());
               

            }


        }
    }
	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.tag == "collision")
		{
            Debug.Log("collision");
            foreach (var point in collision.contacts)
            {
                // The flag allows one particle per collision event even with several contact
                // points; it is reset after the loop.
                if (!ispartical)
                {
                    particalobject = Instantiate(partical_prefab, point.point, Quaternion.identity);

                      // killSelf destroys this clone two seconds later.
                    killSelf(2.0f);
                    ispartical = true;
                }
            }
           

            Handheld.Vibrate();
            

            StartCoroutine(player_State.collisioneffect());
            ispartical = false;        
		}
        if(collision.gameObject.tag == "ground" && !GamePlay.GameStart)
        {
            return;
            

        }
	}

    public void killSelf(float timeKill)
    {
        StartCoroutine(killNow(timeKill));

	}

    public IEnumerator killNow(float timeKill)
    {
        // The local copy keeps this coroutine bound to the current clone even if a later hit
        // reassigns the field.
        GameObject particalobject = this.particalobject;
        yield return new WaitForSeconds(timeKill);

        Destroy(particalobject);
        yield return new WaitForSeconds(0.5f);
    }


}
