/*
 * Holds a static running flag that Start sets and levelFailed clears; both coroutines wait one
 * second and then fail the level.
 */
using UnityEngine;
using System.Collections;

public class GamePlay : MonoBehaviour
{
    /// <summary>
    /// Static, so every GamePlay instance shares this one flag.
    /// </summary>
    public static bool GameStart;
    // [0]: passengers may board.
    public bool[] AnimationCheck = new bool[1];

    void Start()
    {
        GameStart = true;
    }

    public void levelFailed()
    {
        GameStart = false;
        Debug.Log("level failed");
    }

    public IEnumerator killedPeople()
    {
        Debug.Log("passenger killed");
        yield return new WaitForSeconds(1.0f);
        levelFailed();
    }

    public IEnumerator collisioneffect()
    {
        yield return new WaitForSeconds(1.0f);
        levelFailed();
    }
}
