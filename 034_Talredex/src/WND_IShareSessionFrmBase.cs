/*
 * Contract for a share-session dialog shown with ShowDialog, exposing its header, session number,
 * checkbox texts and state, with events for starting sharing, stopping sharing and connecting to
 * an external session by its number.
 */
using System.Windows.Forms;

namespace Talredex
{
    public interface WND_IShareSessionFrmBase
    {
        DialogResult ShowDialog();

        string HeaderText { get; set;}

        string SessionNumber { get; set; }

        string CheckBoxText { get; set; }

        string CheckBoxTextChecked { get; set; }

        bool AnotherShareInProgress { get;set; }

        bool IsChecked { get; set; }

        void UpdateUI();

        event BaseEventHandler OnStartSharing;

        event BaseEventHandler OnStopSharing;

        event ExternalSessionEventHandler OnConnectToExternalSession;

    }
}
