/*
 * Checks the loading flow: the start scene hands over to the garage loading screen, a Loading
 * component waits its delay before switching to its target scene, the indicator animates and then
 * hides, and TransitionHelper.Transition reports progress before calling back. Time is advanced
 * with Host.Run and Host.Frame, so each scene is checked just before and just after its delay runs
 * out.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Source.Loading;
using Assets.Source.UI.Loading.Base;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoadingTests : GameTest
{
    [Fact]
    public void TheFirstSceneReachesTheGarageThroughTheLoadingScreen()
    {
        Load("start");
        Assert.Equal("loadingGarage", Host.scene);
        // 4.1 s is enough for the garage loading screen to switch to the garage.
        Host.Run(4.1f);
        Assert.Equal("garage", Host.scene);
    }

    [Theory]
    [InlineData(BaseLoadingScreen.LOADING_TARGET.MENU_SCENE, "menu")]
    [InlineData(BaseLoadingScreen.LOADING_TARGET.GARAGE_SCENE, "garage")]
    [InlineData(BaseLoadingScreen.LOADING_TARGET.RACE_SCENE, "race")]
    public void LoadingHoldsItsSceneForItsDelayThenActivatesItsTarget(BaseLoadingScreen.LOADING_TARGET target, string scene)
    {
        // The menu target needs a registered scene to switch to; the test's own loading scene
        // builds one Loading with a 1 s delay.
        Host.scenes["menu"] = () => { };
        Host.scenes["loading"] = () =>
        {
            var loading = new GameObject("Loading").AddComponent<Loading>();
            loading.loadingTarget = target;
            loading.delay = 1;
        };
        Load("loading");
        // 0.9 s is still inside the 1 s delay, and the further 0.2 s takes it to 1.1 s, past the
        // delay.
        Host.Run(0.9f);
        Assert.Equal("loading", Host.scene);
        Host.Run(0.2f);
        Assert.Equal(scene, Host.scene);
    }

    [Fact]
    public void IndicatorTurnsFillsAndDrainsThenHidesAfterItsDuration()
    {
        Load("loadingGarage");
        var fill = Get<Image>("Fill");
        var fills = new List<float>();
        for (int frame = 0; frame < 50; frame++)
        {
            // Sampled before each frame, so fills[0] is the value at load; the fill must peak near
            // 1 between frames 20 and 30, fall afterwards and end below 0.2.
            fills.Add(fill.fillAmount);
            Host.Frame();
        }
        int top = fills.IndexOf(fills.Max());
        Assert.InRange(fills.Max(), 0.9f, 1.05f);
        Assert.InRange(top, 20, 30);
        Assert.True(fills[10] < fills[20] && fills[top + 10] < fills[top] && fills[49] < 0.2f);
        Assert.True(Find("Spinner").transform.localEulerAngles.z > 25);
        Assert.True(Find("Anchor").activeSelf);
        Host.Run(2.1f);
        Assert.False(Find("Anchor").activeSelf);
    }

    [Fact]
    public void TransitionReportsProgressEachFrameThenExactlyOneThenTheCallback()
    {
        var calls = new List<float>();
        var helper = new GameObject("Helper").AddComponent<TransitionHelper>();
        helper.StartCoroutine(TransitionHelper.Transition(0.1f, calls.Add, () => calls.Add(-1)));
        // Starting the coroutine runs its first step at once and reports 0.
        Assert.Equal(new float[] { 0 }, calls);
        Host.Run(0.2f);
        Assert.True(calls.Count >= 5);
        // -1 marks the callback in the same list, so the order of the final 1 and the callback is
        // checked too.
        Assert.Equal(new float[] { 1, -1 }, calls.Skip(calls.Count - 2));
        var progress = calls.Take(calls.Count - 2).ToList();
        Assert.True(progress.Zip(progress.Skip(1), (a, b) => a < b).All(rising => rising) && progress.Last() <= 1);

        calls.Clear();
        // A zero duration skips the 0 report and goes straight to 1 and the callback.
        helper.StartCoroutine(TransitionHelper.Transition(0, calls.Add, () => calls.Add(-1)));
        Assert.Equal(new float[] { 1, -1 }, calls);
    }
}
