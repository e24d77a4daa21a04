/*
 * Checks the road items that one track segment spawns, and that they can all be cleared again.
 * Segment 1 yields gold groups at z 1150 and 1350, and segment 3 yields the same groups 5000
 * further on, with at most one magnet at 1020 plus that offset.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TrackTests : SceneTest
{
    [Theory]
    [InlineData(1, 0f)]
    [InlineData(3, 5000f)]
    public void SegmentSpawnsTwoGoldGroupsAndMaybeAMagnet(int segment, float offset)
    {
        JoyEvent.m_joyevent.InstantiateGoldAndManget(segment);

        GameObject[] golds = GameObject.FindGameObjectsWithTag("goldroot");
        // Assert.Equal compares sequences in order, so the 1150 group must be found before the
        // 1350 group.
        Assert.Equal(new[] { 1150f + offset, 1350f + offset }, golds.Select(g => g.transform.position.z));
        Assert.All(golds, g => Assert.Contains(g.name, new[] { "gold0(Clone)", "gold1(Clone)", "gold2(Clone)", "gold3(Clone)" }));
        GameObject[] magnets = GameObject.FindGameObjectsWithTag("citie");
        Assert.InRange(magnets.Length, 0, 1);
        Assert.All(magnets, m => Assert.Equal(1020f + offset, m.transform.position.z));
        Assert.All(magnets, m => Assert.InRange(m.transform.position.x, -4f, 3f));
    }

    [Fact]
    public void DestroyAnythingClearsTheRoad()
    {
        JoyEvent.m_joyevent.InstantiateGoldAndManget(2);
        // One frame with both flags set shows the fog and the magnet, so the clear below has
        // something to hide.
        JoyEvent.UseFogLight = JoyEvent.isadd = true;
        Frames(1);
        Assert.True(Scene.Fog.activeSelf && Scene.Magnet.activeSelf);
        JoyEvent.UseFogLight = JoyEvent.isadd = false;

        JoyEvent.m_joyevent.DestroyAnything();

        // The sum is zero only if each tag count is zero.
        Assert.Equal(0, Count("goldroot") + Count("citie") + Count("Car"));
        Assert.False(Scene.Fog.activeSelf || Scene.Magnet.activeSelf);
    }
}
