/*
 * Runs a loop on its own thread that draws one frame after another, holding a mutex for each
 * frame. Other code takes the same mutex through lockRender and unlockRender to change the view
 * between frames. start must be called to begin the loop, and close only sets a flag that the loop
 * checks before its next frame.
 */
using MsMonkey;
using System.Threading;

namespace SYNEVAN
{
    internal class RenderThread
    {
        internal RenderThread(IModelView modelView)
        {
            m_modelView = modelView;
            m_renderMutex = new Mutex();
            m_renderThread = new Thread(doRender);
        }
        internal void start()
        {
            m_renderThread.Start();
        }
        internal void close()
        {
            m_requestClose = true;
        }
        internal void lockRender()
        {
            m_renderMutex.WaitOne();
        }
        internal void unlockRender()
        {
            m_renderMutex.ReleaseMutex();
        }

        private void doRender()
        {
            while (true)
            {
                if (m_requestClose)
                {
                    // Once the flag is seen, the mutex is closed, so lockRender and unlockRender
                    // can't be used after the loop ends.
                    m_renderMutex.Close();
                    return;
                }

                m_renderMutex.WaitOne();
                m_modelView.renderOneFrame();
                m_renderMutex.ReleaseMutex();
            }
        }

        private IModelView m_modelView;
        private Thread m_renderThread;
        private Mutex m_renderMutex;
        private bool m_requestClose;
    };
}
