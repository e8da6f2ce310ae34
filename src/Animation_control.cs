/*
 * Stores an animation name and, when run as a coroutine, plays a named state on the object's
 * Animator.
 */
using UnityEngine;
using System.Collections;

public class Animation_control : MonoBehaviour
{
    public string animName;

    public IEnumerator changeanimation(string name)
    {
        GetComponent<Animator>().Play(name);
        yield break;
    }
}
