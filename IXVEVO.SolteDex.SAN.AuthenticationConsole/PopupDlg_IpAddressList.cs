/*
 * Lets the user edit a group's manager IPv4 addresses as one line of text and returns the accepted
 * list through GetIPAddressList. The constructor keeps a copy of the caller's list and its text
 * form, and Load puts that text in the box. On OK, ValidateChildren raises the box's Validating
 * event, whose handler checks every entry and sets m_validInput. OnOK closes with DialogResult.OK
 * only when that flag is true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using EVLATROTools;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    public partial class PopupDlg_IpAddressList : Form
    {
        bool m_validInput;
        /// <summary>
        /// Starts as a copy, so edits never touch the caller's list. Only a fully valid validation
        /// pass replaces it.
        /// </summary>
        private List<string> m_pIPAddrList = new List<string>();
        private string m_strIPAddressList = "";

        public PopupDlg_IpAddressList( List<string> pIPAddressList )
        {
            InitializeComponent();

            StartPosition = FormStartPosition.CenterParent;
            m_pErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            Icon = AuthConsoleResources.Node;

            if( pIPAddressList != null )
            {
                m_pIPAddrList = new List<string>( pIPAddressList );
            }

            m_strIPAddressList = EVLATROUtils.IPListToString( pIPAddressList );

            this.Text = LocalizedStrings.IpAddressDialog;
            m_wndLbl_Hint.Text = LocalizedStrings.IpAddressIntro;
            m_wndLbl_AddressListHint.Text = LocalizedStrings.DlgIPAddr_LabelText_HintIPAddressList;
            m_wndLbl_IPAddressList.Text = LocalizedStrings.IpAddressAlt + LocalizedStrings.Colon;
            m_wndBtn_OK.Text = LocalizedStrings.OK;
            m_wndBtn_Cancel.Text = LocalizedStrings.Cancel;
        }

        private void OnLoad( object sender,
                             EventArgs e )
        {
            m_wndEdit_IpAddrList.Text = m_strIPAddressList;
            m_wndEdit_IpAddrList.Focus();
            AcceptButton = m_wndBtn_OK;
        }

        private void IpAddressDialog_Shown( object sender, EventArgs e )
        {
            // Focus called during Load has no effect while the form is not yet visible, so Shown
            // sets it again.
            m_wndEdit_IpAddrList.Focus();
        }

        private void ValidateIPTextBox(
            object sender,
            System.ComponentModel.CancelEventArgs e )
        {
            string strIPAddrList = ((TextBox)sender).Text;
            string patternIP = @"^(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$";

            List<string> pIPAddrList = EVLATROUtils.StringToIPList( strIPAddrList );
            // If StringToIPList yields no entries, the loop never runs and m_validInput keeps its
            // previous value, which is false before any pass.
            foreach( string strIPAddr in pIPAddrList )
            {
                bool isValidIP = (strIPAddr.Length >= 7 && strIPAddr.Length <= 15)
                                 && Regex.IsMatch( strIPAddr, patternIP );

                if( isValidIP == true )
                {
                    m_pErrorProvider.SetError( (Control)sender, null );
                    m_validInput = true;
                }
                else
                {
                    m_pErrorProvider.SetError( (Control)sender, LocalizedStrings.IncorrectFormat );
                    m_validInput = false;
                    break;
                }
            }

            if( m_validInput == true )
            {
                m_pIPAddrList = pIPAddrList;
            }
        }

        public List<string> GetIPAddressList()
        {
            return m_pIPAddrList;
        }

        private void OnOK( object sender, EventArgs e )
        {
            // Validating never sets e.Cancel, so focus can leave the box with bad input; this flag
            // check is what keeps the dialog open.
            this.ValidateChildren();
            if( !m_validInput ) return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnCancel( object sender, EventArgs e )
        {
            Close();
        }

        private void m_wndLbl_IPAddressList_Click( object sender, EventArgs e )
        {

        }
    }
}
