/*
 * Shows camera controls as a dynamic folder whose buttons and encoder names come from the
 * BdCamCtrlData singleton, and forwards touches and encoder turns to it. A two-second timer
 * refreshes the singleton's data once a channel folder has set an active channel, then tells the
 * host to reload names. After a touch or an adjustment, names are reloaded only when the singleton
 * reports a button or slider change. m_syncLock serializes these reloads between timer threads and
 * host callbacks.
 */
namespace Zalbevan.LanleTec
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading.Tasks;
    using System.Timers;
    using Zalbevan;

    public class Controls : PluginDynamicFolder
    {
        private int m_nVersionNumber = -1;
        public bool InitialPageLoad;
        private Timer timer;
        private object m_syncLock;
        /// <summary>
        /// Copied from the singleton on each button listing; while it is -1, the timer refreshes
        /// nothing.
        /// </summary>
        public int m_ActiveChannel;
        private int page;

        public Controls()
        {
            DisplayName = "Controls";
            GroupName = "Camera-Controls";
            InitialPageLoad = true;
            m_syncLock = new object();
            m_ActiveChannel = -1;
            page = 0;

            InitializeGetApiTimer();
        }
        private void InitializeGetApiTimer()
        {
            timer = new System.Timers.Timer();
            timer.Interval = 2000d;

            // Elapsed runs on thread-pool threads, so ticks can overlap with host callbacks, hence
            // the lock inside OnTimedEvent.
            timer.Elapsed += async (sender, e) => await OnTimedEvent();

            timer.Enabled = true;

            timer.Start();
        }

        private async Task OnTimedEvent()
        {
            bool bRetStatus = false;
            lock (m_syncLock)
            {
                if (-1 != m_ActiveChannel)
                {
                    // Inside the lock, each tick with an active channel refreshes data and reloads
                    // both name lists, whatever the result.
                    bRetStatus = BdCamCtrlData.Instance.UpdateCtrlData();
                    base.ButtonActionNamesChanged();
                    base.EncoderActionNamesChanged();
                }
            }
            // A true result also reloads whichever list the singleton flags as changed.
            if (true == bRetStatus)
            {
                lock (m_syncLock)
                {
                    if (true == BdCamCtrlData.Instance.GetBtnChangeStatus())
                    {
                        base.ButtonActionNamesChanged();
                    }
                    if (true == BdCamCtrlData.Instance.GetSliderChangeStatus())
                    {
                        base.EncoderActionNamesChanged();
                    }
                }
            }
        }

        public override IEnumerable<String> GetButtonPressActionNames(DeviceType deviceType)
        {
            m_ActiveChannel = BdCamCtrlData.Instance.GetActiveChannel();
            m_nVersionNumber = BdCamCtrlData.Instance.GetVersion();
            // While the version is still -1, the page returned by SetInitialPageBasedOnVersion(-1)
            // becomes current and the flag stays set, so the next listing tries again. Once a real
            // version is known, that call is made with it and the flag is cleared, so this runs
            // only once.
            if (true == InitialPageLoad)
            {
                if (-1 == m_nVersionNumber)
                {
                    BdCamCtrlData.Instance.SetCurrentPage(BdCamCtrlData.Instance.SetInitialPageBasedOnVersion(m_nVersionNumber));
                }
                else
                {
                    BdCamCtrlData.Instance.SetInitialPageBasedOnVersion(m_nVersionNumber);
                    InitialPageLoad = false;
                }
            }
            var slist = new List<string>();
            // One button per entry of the singleton's current page list.
            var quickSettingList = BdCamCtrlData.Instance.PageList();
            for (var i = 0; i < quickSettingList.Count; i++)
            {
                slist.Add(base.CreateCommandName(quickSettingList[i]));
            }
            return slist;
        }

        public override IEnumerable<String> GetEncoderRotateActionNames(DeviceType deviceType)
        {
            var slist = new List<string>();
            var slist1 = BdCamCtrlData.Instance.GetEncoderRotateActionNames().ToList();
            for (var i = 0; i < slist1.Count(); i++)
            {
                slist.Add(base.CreateAdjustmentName(slist1[i]));
            }
            return slist;
        }

        public override String GetAdjustmentValue(String actionParameter) => BdCamCtrlData.Instance.GetAdjustmentValue(actionParameter);

        public override void ApplyAdjustment(String actionParameter, Int32 diff)
        {
            // The adjustment is applied before the lock is taken, and the image for this parameter
            // is refreshed even when no slider change is flagged.
            BdCamCtrlData.Instance.ApplyAdjustment(actionParameter, diff);
            lock (m_syncLock)
            {
                if (true == BdCamCtrlData.Instance.GetSliderChangeStatus())
                {
                    base.EncoderActionNamesChanged();
                }
            }
            this.AdjustmentImageChanged(actionParameter);
        }

        public override Boolean ProcessTouchEvent(String actionParameter, DeviceTouchEvent touchEvent)
        {
            // The result comes straight from the singleton; buttons reload only if it flags a
            // change.
            Boolean retValue = BdCamCtrlData.Instance.ProcessTouchEvent(actionParameter, touchEvent);
            lock (m_syncLock)
            {
                if (true == BdCamCtrlData.Instance.GetBtnChangeStatus())
                {
                    base.ButtonActionNamesChanged();
                }
            }
            return retValue;
        }
    }
}
