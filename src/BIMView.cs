using MsMonkey;

namespace SYNEVAN
{
    /// <summary>
    /// Opens a view: one render thread draws it, and its BIMViewSetting changes it between frames.
    /// </summary>
    public class BIMView
    {
        public BIMView(IModelView modelView)
        {
            m_renderThread = new RenderThread(modelView);
            m_viewSetting = new BIMViewSetting(modelView, m_renderThread);
            m_renderThread.start();
        }
        public BIMViewSetting viewSetting()
        {
            return m_viewSetting;
        }
        public void close()
        {
            m_renderThread.close();
        }

        private RenderThread m_renderThread;
        private BIMViewSetting m_viewSetting;
    }
}
