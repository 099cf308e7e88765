using UnityEngine;
using Xunit;

public class RaceTests : SceneTest
{
    [Fact]
    public void LapCountersAddOnePerSectorAfterTheCheckpointAndCountTheLineOncePastOne()
    {
        foreach (LapCounterAI counter in new[] { Add<LapCounterAI>("ai"), Add<LapCounter>("player") })
        {
            Host.Frame(0.5f);
            foreach (string mark in new[] { "Sector1", "checkpoint", "Sector1", "finishline", "Sector2", "finishline", "Sector3" })
            {
                counter.gameObject.SendMessage(mark == "checkpoint" ? "OnTriggerStay" : "OnTriggerEnter", Tagged(mark));
                Host.Frame(0.5f);
            }
            Assert.Equal(4, counter.lap);
        }
    }
}
