/*
 * A Windows Forms window for choosing a payment terminal lane. A list view has one column per lane
 * attribute (ID, terminal, serial, model, description, status), and there are IP, POS ID, version
 * and lane inputs plus buttons to connect, refresh, save, select or cancel. Subscribers to
 * LaneSelected receive a lane ID and terminal ID pair as strings.
 */
using CustomControls;
using System.Windows.Forms;

namespace IntegratedPayment
{
    public class frmTriPOSLanes : CustomForm
    {
        public delegate void LaneSelectedEventHandler(string landID, string terminalID);

        public bool TriPOSConnected;

        public event LaneSelectedEventHandler LaneSelected;

        private string _SelectedLaneID;

        /// <summary>
        /// These connection values are static, so every instance of the form shares them rather
        /// than keeping its own copy.
        /// </summary>
        private static string _PosLink_IP, _PosLink_POSID, _PosLink_Version;

        public static bool disablePoleDisplay;
        public static int maxDisplayCharsPerLine;

        private System.ComponentModel.IContainer components;
        private CustomListView lvLanes;
        private Panel pnlBottom;
        private CustomColumnHeader colLaneId;
        private CustomColumnHeader colTerminalId;
        private CustomColumnHeader colSerialNumber;
        private CustomColumnHeader colModelNumber;
        private CustomColumnHeader colDescription;
        private CustomColumnHeader colStatus;
        private CustomButton btnSelect;
        private CustomButton btnCancel;
        private CustomButton btnRefresh;
        private InputBox txtIP;
        private Label lblIP;
        private Label lblPOSID;
        private InputBox txtPOSID;
        private Label lblVersion;
        private InputBox txtVersion;
        private Label lblLaneId;
        private NumericUpDown nudLaneId;
        private CustomButton btnConnect;
        private CustomButton btnSave;

        /// <summary>
        /// Pairs a lane ID with its terminal ID in one object.
        /// </summary>
        private sealed class LaneSelection
        {
            public string landId;
            public string terminalId;
        }
    }
}
