/*
 * Checks that a BIMView keeps drawing until it is closed, that settings written through
 * BIMViewSetting read back in getSettingState and revert to their first values, and that a setting
 * call which throws leaves later calls able to finish rather than block.
 */
using MsMonkey;
using SYNEVAN;
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

public class BIMViewTests
{
    [Fact]
    public void drawsFramesUntilClosed()
    {
        ModelView modelView = new ModelView();
        BIMView view = new BIMView(modelView);
        // Waits up to 5 s for more than two frames; SpinUntil returns false on timeout, which
        // fails the test.
        Assert.True(SpinWait.SpinUntil(() => modelView.frameCount() > 2, 5000));
        view.close();
        // The pause lets a frame already in progress finish, so the count taken next must not
        // change over the following 50 ms.
        Thread.Sleep(50);
        int frames = modelView.frameCount();
        Thread.Sleep(50);
        Assert.Equal(frames, modelView.frameCount());
    }

    [Fact]
    public void backgroundReadsBackAndPureColorReverts()
    {
        BIMView view = new BIMView(new ModelView());
        BIMViewSetting setting = view.viewSetting();
        // Taken before any change, so the revert below is checked against the starting color
        // rather than a fixed value.
        float[] first = setting.getSettingState().m_backgroundPureColor;
        setting.setBackgroundType(MSBackgroundType.MSBackground_Gradient);
        setting.setBackgroundGradientColor(Color.Red, Color.Lime);
        setting.setBackgroundPureColor(Color.Blue);
        MSSettingState state = setting.getSettingState();
        Assert.Equal(MSBackgroundType.MSBackground_Gradient, state.m_backgroundType);
        // Channels come back as fractions of 255: Color.Red gives 1, 0, 0, 1, and Color.Lime,
        // whose green is 255, gives 0, 1, 0, 1.
        Assert.Equal(new float[] { 1, 0, 0, 1 }, state.m_backgroundTopGradientColor);
        Assert.Equal(new float[] { 0, 1, 0, 1 }, state.m_backgroundBottomGradientColor);
        Assert.Equal(new float[] { 0, 0, 1, 1 }, state.m_backgroundPureColor);
        setting.revertBackgroundPureColor();
        Assert.Equal(first, setting.getSettingState().m_backgroundPureColor);
        view.close();
    }

    [Fact]
    public void transparencyReadsBackAndReverts()
    {
        BIMView view = new BIMView(new ModelView());
        BIMViewSetting setting = view.viewSetting();
        float first = setting.getSettingState().m_transparency;
        setting.setTransparency(0.25f);
        Assert.Equal(0.25f, setting.getSettingState().m_transparency);
        setting.revertTransparency();
        Assert.Equal(first, setting.getSettingState().m_transparency);
        view.close();
    }

    [Fact]
    public void displayModesReadBackOnAndOff()
    {
        BIMView view = new BIMView(new ModelView());
        BIMViewSetting setting = view.viewSetting();
        setting.isWireframeOpened(true);
        setting.isLightShadowOpened(true);
        setting.isRealModeOpened(true);
        MSSettingState state = setting.getSettingState();
        Assert.True(state.m_wireframeOpened && state.m_lightShadowOpened && state.m_realModeOpened);
        setting.isWireframeOpened(false);
        setting.isLightShadowOpened(false);
        setting.isRealModeOpened(false);
        state = setting.getSettingState();
        Assert.False(state.m_wireframeOpened || state.m_lightShadowOpened || state.m_realModeOpened);
        view.close();
    }

    [Fact]
    public void failedSettingCallReleasesRenderLock()
    {
        BIMView view = new BIMView(new NoSettingView());
        BIMViewSetting setting = view.viewSetting();
        Assert.Throws<NullReferenceException>(() => setting.setTransparency(0.5f));
        // Wait with a timeout returns false if the task is still running after 5 s, so a
        // getSettingState that blocks fails this assertion; one that throws faults the task, and
        // Wait rethrows that wrapped in an AggregateException.
        Assert.Throws<AggregateException>(() => Task.Run(setting.getSettingState).Wait(5000));
        view.close();
    }

    /// <summary>
    /// A model view that draws nothing and whose viewSetting gives null.
    /// </summary>
    class NoSettingView : IModelView
    {
        public IBIMViewSetting viewSetting() => null;
        public void renderOneFrame() { }
    }
}
