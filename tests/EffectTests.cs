/*
 * Checks the effect scripts: the speed lines react to held vertical input, a runtime speed change
 * on the "Effect" object reaches Link, and the object with NcDontActive cannot be found as alive.
 */
using UnityEngine;
using Xunit;

public class EffectTests : SceneTest
{
    [Fact]
    public void SpeedLinesFollowHeldInput()
    {
        Input.vertical = 1f;
        // After 89 held frames the global alpha is still 0; 16 more bring it to about 1.
        Frames(89);
        Assert.Equal(0f, Shader.GetGlobalFloat("_GlobalAlpha"));

        Frames(16);
        Assert.Equal(1f, Shader.GetGlobalFloat("_GlobalAlpha"), 2);
        // At that point the per-object _alpha has not yet started to rise; it reaches about 2
        // after 20 further frames.
        Assert.Equal(0f, Scene.Singer.GetFloat("_alpha"));

        Frames(20);
        Assert.Equal(2f, Scene.Singer.GetFloat("_alpha"), 2);

        Input.vertical = 0f;
        // A single frame without input drops both values straight back to 0.
        Frames(1);
        Assert.Equal(0f, Shader.GetGlobalFloat("_GlobalAlpha"));
        Assert.Equal(0f, Scene.Singer.GetFloat("_alpha"));
    }

    [Fact]
    public void RuntimeSpeedChangeReachesTheDetachedEffect()
    {
        GameObject effect = GameObject.Find("Effect");

        NcEffectBehaviour.AdjustSpeedRuntime(effect, 2f);
        Assert.Equal(2f, Scene.Link.effectSpeed);

        // A call with bRuntime false must leave Link's speed at 2.
        effect.GetComponent<NcDetachObject>().OnUpdateEffectSpeed(3f, false);
        Assert.Equal(2f, Scene.Link.effectSpeed);
    }

    [Fact]
    public void NcDontActiveObjectNeverShows()
    {
        // The implicit bool is false for both null and destroyed objects, and Find here also
        // returns inactive objects, so an object that is only inactive would fail this check.
        Assert.False(GameObject.Find("DontActive"));
    }
}
