/*
 * Wraps the model view's setting object so that background, transparency, wireframe, light-shadow
 * and reality-mode changes, and a snapshot read of all of them, run under the render thread's
 * mutex. Each public method takes the lock, makes one call on the cached setting object and
 * releases the lock in a finally block. Because of this, a change never lands in the middle of a
 * frame, and a setter waits for the current frame to finish. Instances come only from inside the
 * assembly, since the constructor is internal.
 */
using MsMonkey;
using System.Drawing;

namespace SYNEVAN
{
    public class BIMViewSetting
    {
        /// <summary>
        /// Fetches the view's setting object once; every later call goes through this cached
        /// reference and through the given render thread's lock.
        /// </summary>
        internal BIMViewSetting(IModelView modelView, RenderThread renderThread)
        {
            m_bimViewSetting = modelView.viewSetting();
            m_renderThread = renderThread;
        }

        public void setBackgroundType(MSBackgroundType type)
        {
            m_renderThread.lockRender();
            try
            {
                m_bimViewSetting.setBackgroundType(type);
            }
            finally
            {
                // Released in finally because the render loop waits on the same mutex before each
                // frame, so if a call above threw and the lock stayed held, rendering would stall.
                // Taking and releasing the lock in one method means the same thread does both,
                // which a .NET Mutex requires.
                m_renderThread.unlockRender();
            }
        }
        public void setBackgroundPureColor(Color color)
        {
            m_renderThread.lockRender();
            try
            {
                m_bimViewSetting.setBackgroundColor(color);
            }
            finally
            {
                m_renderThread.unlockRender();
            }
        }
        public void setBackgroundGradientColor(Color top, Color bottom)
        {
            m_renderThread.lockRender();
            try
            {
                m_bimViewSetting.setGradientBackground(top, bottom);
            }
            finally
            {
                m_renderThread.unlockRender();
            }
        }
        public void revertBackgroundPureColor()
        {
            m_renderThread.lockRender();
            try
            {
                m_bimViewSetting.revertBackgroundColor();
            }
            finally
            {
                m_renderThread.unlockRender();
            }
        }
        public void setTransparency(float alpha)
        {
            m_renderThread.lockRender();
            try
            {
                m_bimViewSetting.setTransparency(alpha);
            }
            finally
            {
                m_renderThread.unlockRender();
            }
        }
        public void revertTransparency()
        {
            m_renderThread.lockRender();
            try
            {
                m_bimViewSetting.revertTransparency();
            }
            finally
            {
                m_renderThread.unlockRender();
            }
        }
        /// <summary>
        /// Despite the name, this sets rather than queries: the flag is passed on to turn wireframe
        /// display on or off.
        /// </summary>
        public void isWireframeOpened(bool opened)
        {
            m_renderThread.lockRender();
            try
            {
                m_bimViewSetting.showWireFrame(opened);
            }
            finally
            {
                m_renderThread.unlockRender();
            }
        }
        public void isLightShadowOpened(bool opened)
        {
            m_renderThread.lockRender();
            try
            {
                m_bimViewSetting.isLightShadowOpened(opened);
            }
            finally
            {
                m_renderThread.unlockRender();
            }
        }
        public void isRealModeOpened(bool opened)
        {
            m_renderThread.lockRender();
            try
            {
                m_bimViewSetting.setReality(opened);
            }
            finally
            {
                m_renderThread.unlockRender();
            }
        }
        /// <summary>
        /// Reads run under the render lock, so a setter on another thread can't land between these
        /// getters and the state never mixes old and new values.
        /// </summary>
        public MSSettingState getSettingState()
        {
            MSSettingState settingState = new MSSettingState();
            m_renderThread.lockRender();
            try
            {
                settingState.m_backgroundType = m_bimViewSetting.getBackgroundType();
                // The three colour getters are handed the state's preallocated four-element arrays
                // to fill in place, so those arrays must already exist, as MSSettingState creates
                // them.
                m_bimViewSetting.getBackgroundColor(settingState.m_backgroundPureColor);
                m_bimViewSetting.getBackgroundGradientTopColor(settingState.m_backgroundTopGradientColor);
                m_bimViewSetting.getBackgroundGradientBottomColor(settingState.m_backgroundBottomGradientColor);
                settingState.m_transparency = m_bimViewSetting.getTransparency();
                settingState.m_wireframeOpened = m_bimViewSetting.isWireframeOpened();
                settingState.m_lightShadowOpened = m_bimViewSetting.isLightShadowOpened();
                settingState.m_realModeOpened = m_bimViewSetting.isRealModeOpened();
            }
            finally
            {
                m_renderThread.unlockRender();
            }
            return settingState;
        }

        private IBIMViewSetting m_bimViewSetting;
        private RenderThread m_renderThread;
    }
}
