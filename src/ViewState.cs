/*
 * Declares the bit values for search keys and view-state kinds, and the plain record that
 * BIMViewSetting.getSettingState fills.
 */
using MsMonkey;

namespace SYNEVAN
{
    /// <summary>
    /// Each key is a separate bit, so keys combine with bitwise or; Name with Floor, for example,
    /// is 1 | 16 = 17.
    /// </summary>
    public enum MSearchKeyType
    {
        MSearchKey_Name = 1,
        MSearchKey_ID = 2,
        MSearchKey_Property = 4,
        MSearchKey_Floor = 16,
        MSearchKey_Domain = 32,
        MSearchKey_Category = 64,
    };

    public enum MViewStateType
    {
        MViewState_Camera = 1,
        MViewState_Roaming = 2,
        MViewState_Section = 4,
        MViewState_Measure = 8,
        MViewState_Assist = 16,
        MViewState_Control = 32,
        MViewState_Setting = 64,
        /// <summary>
        /// 127 is 1 + 2 + 4 + 8 + 16 + 32 + 64, every view-state bit set together.
        /// </summary>
        MViewState_All = 127,
    };

    /// <summary>
    /// The view's settings read back at one time; each colour is red, green, blue and alpha, from
    /// 0 to 1.
    /// </summary>
    public class MSSettingState
    {
        public MSBackgroundType m_backgroundType;
        public float[] m_backgroundPureColor = new float[4];
        public float[] m_backgroundTopGradientColor = new float[4];
        public float[] m_backgroundBottomGradientColor = new float[4];
        public float m_transparency;
        public bool m_wireframeOpened;
        public bool m_realModeOpened;
        public bool m_lightShadowOpened;
    };
}
