// A plain stand-in for the MsMonkey rendering engine, which is not to be had here: ModelView
// keeps the view settings it is given, counts frames and draws nothing.
using System.Drawing;
using System.Threading;

namespace MsMonkey
{
    public enum MSBackgroundType
    {
        MSBackground_PureColor = 1,
        MSBackground_Gradient = 2,
    };

    public interface IModelView
    {
        IBIMViewSetting viewSetting();
        void renderOneFrame();
    }

    public interface IBIMViewSetting
    {
        void setBackgroundType(MSBackgroundType type);
        MSBackgroundType getBackgroundType();
        void setBackgroundColor(Color color);
        void getBackgroundColor(float[] color);
        void revertBackgroundColor();
        void setGradientBackground(Color top, Color bottom);
        void getBackgroundGradientTopColor(float[] color);
        void getBackgroundGradientBottomColor(float[] color);
        void setTransparency(float alpha);
        float getTransparency();
        void revertTransparency();
        void showWireFrame(bool opened);
        bool isWireframeOpened();
        void isLightShadowOpened(bool opened);
        bool isLightShadowOpened();
        void setReality(bool opened);
        bool isRealModeOpened();
    }

    public class ModelView : IModelView, IBIMViewSetting
    {
        public IBIMViewSetting viewSetting()
        {
            return this;
        }
        public void renderOneFrame()
        {
            Interlocked.Increment(ref m_frameCount);
            Thread.Sleep(1);
        }
        public int frameCount()
        {
            return Volatile.Read(ref m_frameCount);
        }

        public void setBackgroundType(MSBackgroundType type)
        {
            m_backgroundType = type;
        }
        public MSBackgroundType getBackgroundType()
        {
            return m_backgroundType;
        }
        public void setBackgroundColor(Color color)
        {
            m_backgroundColor = color;
        }
        public void getBackgroundColor(float[] color)
        {
            fill(m_backgroundColor, color);
        }
        public void revertBackgroundColor()
        {
            m_backgroundColor = Color.Black;
        }
        public void setGradientBackground(Color top, Color bottom)
        {
            m_gradientTopColor = top;
            m_gradientBottomColor = bottom;
        }
        public void getBackgroundGradientTopColor(float[] color)
        {
            fill(m_gradientTopColor, color);
        }
        public void getBackgroundGradientBottomColor(float[] color)
        {
            fill(m_gradientBottomColor, color);
        }
        public void setTransparency(float alpha)
        {
            m_transparency = alpha;
        }
        public float getTransparency()
        {
            return m_transparency;
        }
        public void revertTransparency()
        {
            m_transparency = 1f;
        }
        public void showWireFrame(bool opened)
        {
            m_wireframeOpened = opened;
        }
        public bool isWireframeOpened()
        {
            return m_wireframeOpened;
        }
        public void isLightShadowOpened(bool opened)
        {
            m_lightShadowOpened = opened;
        }
        public bool isLightShadowOpened()
        {
            return m_lightShadowOpened;
        }
        public void setReality(bool opened)
        {
            m_realModeOpened = opened;
        }
        public bool isRealModeOpened()
        {
            return m_realModeOpened;
        }

        private static void fill(Color color, float[] rgba)
        {
            rgba[0] = color.R / 255f;
            rgba[1] = color.G / 255f;
            rgba[2] = color.B / 255f;
            rgba[3] = color.A / 255f;
        }

        private int m_frameCount;
        private MSBackgroundType m_backgroundType = MSBackgroundType.MSBackground_PureColor;
        private Color m_backgroundColor = Color.Black;
        private Color m_gradientTopColor = Color.White;
        private Color m_gradientBottomColor = Color.Black;
        private float m_transparency = 1f;
        private bool m_wireframeOpened;
        private bool m_lightShadowOpened;
        private bool m_realModeOpened;
    }
}
