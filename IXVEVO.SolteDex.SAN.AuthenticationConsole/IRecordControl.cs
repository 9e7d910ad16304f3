/*
 * Contract for a control that edits an MGRecord, using a dialog type plus previous and default
 * records, and checks it with validateRecord.
 */
using System.Windows.Forms;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    public interface IRecordControl
    {
        MGRecord.DialogType DialogType { get; set; }
        MGRecord Record { get; set; }
        MGRecord PreviousRecord { get; set; }
        MGRecord DefaultRecord { get; set; }
        void initializeControls();
        bool validateRecord();
    }    
}
