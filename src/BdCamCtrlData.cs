namespace Zalbevan.LanleTec
{
    /// <summary>
    /// Data and methods for controlling MeldeFen Camera
    /// </summary>
    public partial class BdCamCtrlData
    {
        Channel[]                   m_ChannelInfo;

        int                         m_ActiveChannel;        // actual channels are 1, 2, 3 ,4 . 0 is for NO Source Selected
        int page = 0;
        readonly CtrlDataManager    m_CtrlManager;
        readonly CtrlConstValues    m_controlConsts;

        readonly object             m_syncLock;
        private BdCamCtrlData()
        {
            // without any source selected on start-up, m_ActiveChannel will == 0
            m_ChannelInfo   = new Channel[] { new Channel(), new Channel(),
                                            new Channel(), new Channel()};

            m_ActiveChannel = 0;
            m_CtrlManager   = new CtrlDataManager();
            m_controlConsts = new CtrlConstValues();

            m_syncLock      = new object();
        }

        public static BdCamCtrlData Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // the inner test stops two threads that both passed the outer test from each
                // creating one.
                if (BDCamCtrlDataInst == null)
                {
                    lock (_lock)
                    {
                        if (BDCamCtrlDataInst == null)
                        {
                            BDCamCtrlDataInst = new BdCamCtrlData();
                        }
                    }
                }

                return BDCamCtrlDataInst;
            }
        }

        public int GetVersion(in int nChannelNumber)
        {
            // This overload takes a zero-based slot index 0..3, unlike GetVersion() which reads
            // the one-based active channel.
            if (0 <= nChannelNumber && 4 > nChannelNumber)
                return m_ChannelInfo[nChannelNumber].CamVersion();
            else
                return -1;      //invalid version
        }
        public int GetVersion()
        {
            // m_ActiveChannel is one-based, so subtract one to index the slot array; 0 or anything
            // outside 1..4 yields -1.
            if (1 <= m_ActiveChannel && 4 >= m_ActiveChannel)
                return m_ChannelInfo[m_ActiveChannel - 1].CamVersion();
            else
                return -1;      //invalid version
        }

        public int GetActiveChannel()
        {
            return m_ActiveChannel;
        }
        public void SetActiveChannel(int nChannelNo)
        {
            m_ActiveChannel = nChannelNo;
            // The control manager follows as after a pick: the slot's stored source sets its
            // channel and start page and clears the menu selections. Outside 1..4 there is no slot.
            if (1 <= nChannelNo && 4 >= nChannelNo)
                SetSource(nChannelNo - 1, m_ChannelInfo[nChannelNo - 1].HostName(), m_ChannelInfo[nChannelNo - 1].Format(),
                    m_ChannelInfo[nChannelNo - 1].IP(), m_ChannelInfo[nChannelNo - 1].CamVersion());
        }

        public string GetSource(in int nChannelNumber)
        {
            if (0 <= nChannelNumber && 4 > nChannelNumber)
            {
                string sSource = m_ChannelInfo[nChannelNumber].HostName();

                // empty hostname equates to no source selected
                if (!sSource.IsNullOrEmpty())
                {
                    sSource += "(";
                    sSource += m_ChannelInfo[nChannelNumber].Format();
                    sSource += ")";
                }
                return sSource ?? "";
            }
            return "";
        }

        /// <summary>
        /// set hostname, format, IP and version in the appropriate channel specified by nChannelNumber, and update m_ActiveChannel 
        /// </summary>
        public void SetSource(in int nChannelNumber, string sHostName, string sFormat,
            string sIP, int nVersion)
        {
            // Slots are stored zero-based (0..3) but m_ActiveChannel is one-based, so slot 2
            // becomes active channel 3; 0 means no source selected.
            if (0 <= nChannelNumber && 4 > nChannelNumber)
            {
                m_ChannelInfo[nChannelNumber].SetHostName(sHostName);
                m_ChannelInfo[nChannelNumber].SetFormat(sFormat);
                m_ChannelInfo[nChannelNumber].SetIP(sIP);
                m_ChannelInfo[nChannelNumber].SetVersion(nVersion);
                m_ActiveChannel = nChannelNumber + 1;
            }
            else
            {
                // An out-of-range slot stores nothing but still clears the selection, and the
                // control manager below is reset to channel 0.
                m_ActiveChannel = 0;        // no channel selected
            }
            m_CtrlManager.SetChannelNumber(m_ActiveChannel);
            // The starting page follows nVersion as passed, even when the slot was rejected and
            // nothing was stored.
            m_CtrlManager.SetInitialPageBasedOnVersion(nVersion);

            // Picking a camera, valid or not, always turns off every mode selection so no mode
            // from the previous camera stays open.
            ClearMenuSelections();
        }

        /// <summary>
        /// Turns off the menu selection flags, as a camera pick and Back do. wbSelection,
        /// irFilterSelection and chromaSelection are not among them.
        /// </summary>
        private void ClearMenuSelections()
        {
            m_CtrlManager.m_CtrlData.gammaModeSelection = false;
            m_CtrlManager.m_CtrlData.detailModeSelection = false;
            m_CtrlManager.m_CtrlData.advancedModeSelection = false;
            m_CtrlManager.m_CtrlData.externalModeSelection = false;
            m_CtrlManager.m_CtrlData.colourMatrixSelection = false;
            m_CtrlManager.m_CtrlData.pictureModeSelection = false;
            m_CtrlManager.m_CtrlData.wbModeSelection = false;
            m_CtrlManager.m_CtrlData.presetSelection = false;
            m_CtrlManager.m_CtrlData.ptzModeSelection = false;
            m_CtrlManager.m_CtrlData.expModeSelection = false;
            m_CtrlManager.m_CtrlData.trackingSelection = false;
            m_CtrlManager.m_CtrlData.levelSelection = false;
            m_CtrlManager.m_CtrlData.rangeSelection = false;
            m_CtrlManager.m_CtrlData.highCompSelection = false;
        }
    }
}
