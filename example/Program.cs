/*
 * Drives a BIMView over the plain ModelView: prints the setting state, applies background,
 * transparency and display-mode changes (with a revert between two sets of the same value), prints
 * the state again with the frames drawn so far, and closes the view.
 */
using MsMonkey;
using SYNEVAN;
using System;
using System.Drawing;
using System.Threading;

ModelView modelView = new ModelView();
BIMView view = new BIMView(modelView);
BIMViewSetting setting = view.viewSetting();
print("before", setting.getSettingState());

setting.setBackgroundType(MSBackgroundType.MSBackground_Gradient);
setting.setBackgroundPureColor(Color.Red);
setting.revertBackgroundPureColor();
setting.setBackgroundPureColor(Color.Blue);
setting.setBackgroundGradientColor(Color.White, Color.Lime);
setting.setTransparency(0.5f);
setting.revertTransparency();
setting.setTransparency(0.25f);
setting.isWireframeOpened(true);
setting.isLightShadowOpened(true);
setting.isRealModeOpened(true);
// Gives the render thread a short time to draw before the frame count is read.
Thread.Sleep(50);
print("after", setting.getSettingState());
Console.WriteLine($"frames drawn: {modelView.frameCount()}");
view.close();

// Writes one state as two lines, with each color array joined with commas.
static void print(string title, MSSettingState state)
{
    Console.WriteLine($"{title}: background {state.m_backgroundType}, pure [{string.Join(", ", state.m_backgroundPureColor)}]"
        + $", gradient top [{string.Join(", ", state.m_backgroundTopGradientColor)}]"
        + $" bottom [{string.Join(", ", state.m_backgroundBottomGradientColor)}]");
    Console.WriteLine($"  transparency {state.m_transparency}, wireframe {state.m_wireframeOpened}"
        + $", light and shadow {state.m_lightShadowOpened}, realistic mode {state.m_realModeOpened}");
}
