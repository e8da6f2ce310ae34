// Does the engine's part: builds the level and calls its scripts.
using UnityEngine;

public static class Program
{
    public static GameObject bus;
    public static GamePlay gamePlay;

    public static void Load()
    {
        // Empties GameObject.objects first, so a repeated Load starts from a fresh level rather
        // than keeping the previous one's objects.
        GameObject.objects.Clear();
        gamePlay = new GameObject("GamePlay").AddComponent<GamePlay>();
        bus = new GameObject("bus");
        bus.AddComponent<CarGameplay>().partical_prefab = new GameObject("explosion_asteroid");
        // GamePlay's Start is sent before the bus's, so GamePlay.GameStart is already true when
        // the bus's Start runs.
        gamePlay.gameObject.SendMessage("Start");
        bus.SendMessage("Start");
    }

    public static GameObject Board(string animName)
    {
        GameObject passenger = new GameObject("passenger");
        passenger.tag = "people";
        passenger.AddComponent<Animator>();
        passenger.AddComponent<Animation_control>().animName = animName;
        // The passenger's new capsule collider is what gets passed to the bus's OnTriggerEnter, so
        // boarding goes through the trigger handler.
        bus.SendMessage("OnTriggerEnter", passenger.AddComponent<CapsuleCollider>());
        return passenger;
    }

    public static void Crash()
    {
        GameObject obstacle = new GameObject("obstacle");
        obstacle.tag = "collision";
        // Sends the bus a collision carrying the tagged obstacle and two default contact points.
        bus.SendMessage("OnCollisionEnter", new Collision { gameObject = obstacle, contacts = new ContactPoint[2] });
    }

    static void Main()
    {
        Load();
        // Slot 0 opens boarding before Board runs.
        gamePlay.AnimationCheck[0] = true;
        Debug.Log("boarded, playing " + Board("sit").GetComponent<Animator>().state);
        Crash();
        // Tilts the bus 90 degrees about z before its Update is sent.
        bus.transform.eulerAngles.z = 90;
        bus.SendMessage("Update");
    }
}
