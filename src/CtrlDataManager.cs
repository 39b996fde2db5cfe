/*
 * Keeps one channel's control state behind plain getters and setters: a channel number, the shared
 * controls data, the current page and change flags for buttons and sliders. The setters store
 * values without checks, so callers decide when a flag is raised and when it is cleared.
 */
namespace Zalbevan.LanleTec
{
    // This is the class to handle any data related to
    // the control or state of the buttons and sliders.
    partial class CtrlDataManager
    {
        private int   m_channelNumber;
        public  ControlsData m_CtrlData;
        /// <summary>
        /// A flag keeps its last value; SetBtnChangeStatus(false) clears it after handling.
        /// </summary>
        private bool  m_bBtnStateChanged;
        private bool  m_bSliderStateChanged;
        private Pages m_eCurrentPage;
        /// <summary>
        /// Starts at -1, and no method here assigns it.
        /// </summary>
        private int   m_nVersionNumber;

        public CtrlDataManager()
        {
            m_channelNumber     = 0;
            m_CtrlData          = new ControlsData();
            m_bBtnStateChanged  = false;
            m_bSliderStateChanged = false;
            // Stays initialstate until SetCurrentPage is called.
            m_eCurrentPage      = Pages.initialstate;
            m_nVersionNumber    = -1;
        }
        
        public void SetChannelNumber(int nChannelNumber)
        {
            m_channelNumber = nChannelNumber;
        }

        public Pages GetCurrentPage()
        {
            return m_eCurrentPage;
        }

        public void SetCurrentPage(Pages ePage)
        {
            m_eCurrentPage = ePage;
        }

        public bool GetBtnChangeStatus()
        { 
            return m_bBtnStateChanged;
        }

        public void SetBtnChangeStatus(bool bState)
        {
            m_bBtnStateChanged = bState;
        }

        public bool GetSliderChangeStatus()
        {
            return m_bSliderStateChanged;
        }

        public void SetSliderChangeStatus(bool bState)
        {
            m_bSliderStateChanged = bState;
        }
    }
}
