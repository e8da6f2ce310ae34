/*
 * Drives the game through Program's setup and actions, then asserts on the stub objects and the
 * static GamePlay.GameStart flag.
 */
using UnityEngine;
using Xunit;

public class CarGameplayTests
{
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void PassengersBoardOnlyAtAStop(bool atStop)
    {
        Program.Load();
        Program.gamePlay.AnimationCheck[0] = atStop;
        GameObject passenger = Program.Board("sit");
        // At a stop the passenger is parented to the bus, its collider is disabled and it plays
        // the given state; otherwise none of these happen.
        Assert.Equal(atStop, passenger.transform.parent == Program.bus.transform);
        Assert.Equal(!atStop, passenger.GetComponent<CapsuleCollider>().enabled);
        Assert.Equal(atStop ? "sit" : null, passenger.GetComponent<Animator>().state);
        Assert.Equal(atStop, GamePlay.GameStart);
    }

    [Theory]
    [InlineData(40, true)]
    [InlineData(280, true)]
    [InlineData(90, false)]
    public void TippingOverFailsTheLevel(float z, bool playing)
    {
        Program.Load();
        Program.bus.transform.eulerAngles.z = z;
        Program.bus.SendMessage("Update");
        Assert.Equal(playing, GamePlay.GameStart);
    }

    [Fact]
    public void CrashClearsItsExplosionAndFailsTheLevel()
    {
        Program.Load();
        GameObject earlier = new GameObject("explosion_asteroid(Clone)");
        Program.Crash();
        // Find returns the first match, so this holds only if the crash left the earlier explosion
        // in place.
        Assert.Same(earlier, GameObject.objects.Find(o => o.name == "explosion_asteroid(Clone)"));
        Assert.False(GamePlay.GameStart);
    }
}
