using System;
using nsoftware.Sys.Internal.Private;
using nsoftware.core;
namespace nsoftware.core
{
    /// <summary>
    /// Drives remote access through the Windows RAS API: creates and deletes phonebook entries,
    /// dials with or without the system dialog, hangs up, and lists entries, active connections and
    /// devices. Each public action runs through ProcessDial, which allows one action at a time.
    /// </summary>
    internal class ipw80cp : ipw80cn
    {
        private const int ERROR_INVALID_HANDLE = 6;
        private const int ERROR_INVALID_NAME = 123;
        private const int ERROR_BUFFER_TOO_SMALL = 603;
        private const int ERROR_CANNOT_FIND_PHONEBOOK_ENTRY = 623;
        /// <summary>
        /// Message id that RAS passes to RasDialFunc for each dial progress notification. Other
        /// message ids are ignored there.
        /// </summary>
        private const int WM_RASDIALEVENT = 0xCCCD;
        /// <summary>
        /// States above this value are the paused, connected and disconnected states that
        /// RasDialFunc examines. Lower values are ordinary progress steps.
        /// </summary>
        private const int RASCS_WaitForCallback = 17;
        private const int RASCS_Interactive = 0x1000;
        private const int RASCS_RetryAuthentication = 0x1001;
        private const int RASCS_CallbackSetByCaller = 0x1002;
        private const int RASCS_PasswordExpired = 0x1003;
        private const int RASCS_Connected = 0x2000;
        private const int RASCS_Disconnected = 0x2001;
        private const int RASCM_UserName = 1;
        private const int RASCM_Password = 2;
        private const int RASCM_Domain = 4;
        private const int RASEO_SpecificIpAddr = 0x2;
        private const int RASEO_SpecificNameServers = 0x4;
        private const int RASEO_RemoteDefaultGateway = 0x10;
        private const int RASEO_SwCompression = 0x200;
        private const int RASNP_Ip = 4;
        private const int RASFP_Ppp = 1;

        private int m_Busy = 0;
        private string m_CallbackNumber = null;
        private string m_Domain = null;
        private string m_Password = null;
        private string m_PhonebookPath = null;
        private string m_PhoneEntry = null;
        private string m_PhoneNumber = null;
        private string m_UserName = null;
        private IntPtr m_Connection = IntPtr.Zero;
        private IntPtr m_DialConnection = IntPtr.Zero;
        /// <summary>
        /// Bit set that is copied into RASDIALEXTENSIONS.dwfOptions on each non-interactive dial.
        /// Reset starts it at 1, so the extensions are passed unless every bit has been cleared
        /// through configuration.
        /// </summary>
        private uint m_RascProp = 0u;
        private bool m_InteractiveDial = false;
        /// <summary>
        /// Kept in a field so the delegate handed to RasDial stays referenced by this object while
        /// dialing runs.
        /// </summary>
        private event nsoftware.Sys.Internal.Private.RasDialFunc m_RasDialFunc = null;
        private bool m_Abort = false;
        /// <summary>
        /// Cleared when a non-interactive dial starts. Set by RasDialFunc or by polling once the
        /// dial ends, and that ends the wait loop in ProcessDial.
        /// </summary>
        private bool Completed = true;
        private bool m_AllowEntryOverride = false;
        /// <summary>
        /// Holds the entry properties that the DeviceName, DeviceType, ServerIP, IPAddress,
        /// LocalPhoneNumber and WinsServer accessors read and write. CreateEntry writes this
        /// structure to the phonebook.
        /// </summary>
        private RASENTRY m_PhoneBookEntry = null;
        private ipw80cs o = null;

        internal ipw80cp(object arg__outer, object arg__event)
            : base(arg__event)
        {
            if (arg__outer is ipw80cs)
            {
                o = (ipw80cs)arg__outer;
            }
            Reset();
        }

        /// <summary>
        /// Shared handler for the on/off dial options that map to one bit of m_RascProp. Depending
        /// on the setting it either reports whether every bit of flag is set, or sets or clears
        /// those bits.
        /// </summary>
        private string ConfigDialOption(ipw80an setting, uint flag)
        {
            string result = ipw80fk.eo;
            if (setting.a())
            {
                // The bool is appended through string concatenation, so the text is "True" or
                // "False".
                result = result + ((m_RascProp & flag) == flag);
            }
            else if (setting.d())
            {
                m_RascProp |= flag;
            }
            else
            {
                m_RascProp &= ~flag;
            }
            return result;
        }

        /// <summary>
        /// Handles the configuration settings of this component. Any name not matched here goes to
        /// the base class.
        /// </summary>
        protected internal override string cf(ipw80an setting)
        {
            if (setting.a("InteractiveDial"))
            {
                if (setting.a())
                {
                    return ipw80fk.eo + (m_InteractiveDial ? "True" : "False");
                }
                m_InteractiveDial = setting.d();
            }
            else if (setting.a("AllowEntryOverride"))
            {
                if (setting.a())
                {
                    return ipw80fk.eo + m_AllowEntryOverride;
                }
                m_AllowEntryOverride = setting.d();
            }
            else
            {
                // These bit values go straight into RASDIALEXTENSIONS.dwfOptions. Bit 1 is also
                // forced on at dial time, whatever UsePrefixSuffix holds.
                if (setting.a("UsePrefixSuffix")) return ConfigDialOption(setting, 1u);
                if (setting.a("PausedStates")) return ConfigDialOption(setting, 2u);
                if (setting.a("IgnoreModemSpeaker")) return ConfigDialOption(setting, 4u);
                if (setting.a("SetModemSpeaker")) return ConfigDialOption(setting, 8u);
                if (setting.a("IgnoreSoftwareCompression")) return ConfigDialOption(setting, 16u);
                if (setting.a("SetSoftwareCompression")) return ConfigDialOption(setting, 32u);
                if (setting.a("PauseOnScript")) return ConfigDialOption(setting, 1024u);
                if (setting.a("UseCustomScripting")) return ConfigDialOption(setting, 8192u);
                return base.cf(setting);
            }
            return ipw80fk.eo;
        }

        internal void RunAction(int actiontype)
        {
            ProcessDial(actiontype);
        }

        internal string GetCallbackNumber()
        {
            return m_CallbackNumber;
        }
        internal void SetCallbackNumber(string value)
        {
            m_CallbackNumber = value != null ? value : "";
        }
        internal string GetDomain()
        {
            return m_Domain;
        }
        internal void SetDomain(string value)
        {
            m_Domain = value != null ? value : "";
        }
        internal string GetDeviceName()
        {
            return m_PhoneBookEntry == null ? "" : m_PhoneBookEntry.szDeviceName;
        }
        internal void SetDeviceName(string value)
        {
            if (m_PhoneBookEntry != null) m_PhoneBookEntry.szDeviceName = value;
        }
        internal string GetDeviceType()
        {
            return m_PhoneBookEntry == null ? "" : m_PhoneBookEntry.szDeviceType;
        }
        internal void SetDeviceType(string value)
        {
            if (m_PhoneBookEntry != null) m_PhoneBookEntry.szDeviceType = value;
        }
        internal string GetServerIP()
        {
            return m_PhoneBookEntry == null ? "" : IPFromInt(m_PhoneBookEntry.ipaddrDns);
        }
        internal void SetServerIP(string value)
        {
            if (m_PhoneBookEntry != null) m_PhoneBookEntry.ipaddrDns = IntFromIP(value);
        }
        internal string GetIPAddress()
        {
            return m_PhoneBookEntry == null ? "" : IPFromInt(m_PhoneBookEntry.ipaddr);
        }
        internal void SetIPAddress(string value)
        {
            if (m_PhoneBookEntry != null) m_PhoneBookEntry.ipaddr = IntFromIP(value);
        }
        internal string GetLocalPhoneNumber()
        {
            return m_PhoneBookEntry == null ? "" : m_PhoneBookEntry.szLocalPhoneNumber;
        }
        internal void SetLocalPhoneNumber(string value)
        {
            if (m_PhoneBookEntry != null) m_PhoneBookEntry.szLocalPhoneNumber = value;
        }
        internal string GetWinsServer()
        {
            return m_PhoneBookEntry == null ? "" : IPFromInt(m_PhoneBookEntry.ipaddrWins);
        }
        internal void SetWinsServer(string value)
        {
            if (m_PhoneBookEntry != null) m_PhoneBookEntry.ipaddrWins = IntFromIP(value);
        }
        internal object GetConnectionHandle()
        {
            return m_Connection;
        }
        internal void SetConnectionHandle(object value)
        {
            m_Connection = (IntPtr)value;
        }
        internal bool IsIdle()
        {
            return m_Busy == 0;
        }
        internal string GetPassword()
        {
            return m_Password;
        }
        internal void SetPassword(string value)
        {
            m_Password = value != null ? value : "";
        }
        internal string GetPhonebook()
        {
            return m_PhonebookPath;
        }
        internal void SetPhonebook(string value)
        {
            m_PhonebookPath = value != null ? value : "";
        }
        internal string GetPhoneEntry()
        {
            return m_PhoneEntry;
        }
        internal void SetPhoneEntry(string value)
        {
            // Entry names are cut to 255 characters. A null value becomes an empty name.
            m_PhoneEntry = value != null ? value.Substring(0, Math.Min(255, value.Length)) : "";
            int rasRet;
            // An empty name selects the entry tied to the default autodial address, with the
            // default phonebook. Every return code here is ignored, so a failed lookup leaves the
            // name and properties as the API left them.
            if (m_PhoneEntry.Length == 0)
            {
                m_PhoneBookEntry = new RASENTRY();
                int entrySize = ((StructBase)m_PhoneBookEntry).dwSize;
                RASAUTODIALENTRY autodialEntry = new RASAUTODIALENTRY();
                int autodialSize = ((StructBase)autodialEntry).dwSize;
                int autodialCount = 0;
                rasRet = Ras.RasGetAutodialAddress(null, 0, (IntPtr)(StructBase)autodialEntry, ref autodialSize, out autodialCount);
                m_PhoneEntry = autodialEntry.szEntry;
                rasRet = Ras.RasGetEntryProperties(null, m_PhoneEntry, (IntPtr)(StructBase)m_PhoneBookEntry, ref entrySize, 0, 0);
                // When RAS reports the buffer too small it updates entrySize, and the second call
                // uses that size.
                if (rasRet == ERROR_BUFFER_TOO_SMALL)
                {
                    rasRet = Ras.RasGetEntryProperties(null, m_PhoneEntry, (IntPtr)(StructBase)m_PhoneBookEntry, ref entrySize, 0, 0);
                }
            }
            else
            {
                RASENTRY rasEntry = new RASENTRY();
                int entrySize = ((StructBase)rasEntry).dwSize;
                rasRet = Ras.RasGetEntryProperties(GetPhonebookPath(), m_PhoneEntry, (IntPtr)(StructBase)rasEntry, ref entrySize, 0, 0);
                // This first call only probes whether the entry exists and how large it is. Any
                // other result, such as entry not found, leaves m_PhoneBookEntry unchanged from
                // before.
                if (rasRet == ERROR_BUFFER_TOO_SMALL || rasRet == 0)
                {
                    // A fresh structure is used, so properties from a previously selected entry do
                    // not carry over.
                    m_PhoneBookEntry = new RASENTRY();
                    rasRet = Ras.RasGetEntryProperties(GetPhonebookPath(), m_PhoneEntry, (IntPtr)(StructBase)m_PhoneBookEntry, ref entrySize, 0, 0);
                    if (rasRet == ERROR_BUFFER_TOO_SMALL)
                    {
                        rasRet = Ras.RasGetEntryProperties(GetPhonebookPath(), m_PhoneEntry, (IntPtr)(StructBase)m_PhoneBookEntry, ref entrySize, 0, 0);
                    }
                }
            }
        }
        internal string GetPhoneNumber()
        {
            return m_PhoneNumber;
        }
        internal void SetPhoneNumber(string value)
        {
            m_PhoneNumber = value != null ? value : "";
        }
        internal bool IsSupported()
        {
            return true;
        }
        internal string GetUserName()
        {
            return m_UserName;
        }
        internal void SetUserName(string value)
        {
            m_UserName = value != null ? value : "";
        }

        private string IPFromInt(int addr)
        {
            byte[] bytes = BitConverter.GetBytes(addr);
            if (bytes[0] == 0 && bytes[1] == 0 && bytes[2] == 0 &&
            bytes[3] == 0) return "";
            return String.Format("{0}.{1}.{2}.{3}", bytes[0], bytes[1], bytes[2], bytes[3]);
        }
        /// <summary>
        /// Reverse of IPFromInt, using the same byte order. Any text that does not split into
        /// exactly four parts, including an empty string, gives 0, meaning unset. An octet outside
        /// 0 to 255 or one that is not numeric makes Byte.Parse throw.
        /// </summary>
        private int IntFromIP(string addr)
        {
            string[] byteAddr = addr.Split('.');
            byte[] bytes = new byte[4];
            if (byteAddr.Length !=4) return BitConverter.ToInt32(bytes, 0);
            bytes[0] = Byte.Parse(byteAddr[0]);
            bytes[1] = Byte.Parse(byteAddr[1]);
            bytes[2] = Byte.Parse(byteAddr[2]);
            bytes[3] = Byte.Parse(byteAddr[3]);
            return BitConverter.ToInt32(bytes, 0);
        }
        /// <summary>
        /// Maps RAS error codes (600 to 955) to readable text, and 0 to "Success.". Any other
        /// value, such as a Win32 error, is handed to CSystem.FormatMessage.
        /// </summary>
        public static string ParseRasError(int error)
        {
            switch (error)
            {
                case 0:
                    return "Success.";
                case 600:
                    return "An operation is pending.";
                case 601:
                    return "The port handle is invalid.";
                case 602:
                    return "The port is already open.";
                case 603:
                    return "Caller's buffer is too small.";
                case 604:
                    return "Wrong information specified.";
                case 605:
                    return "Cannot set port information.";
                case 606:
                    return "The port is not connected.";
                case 607:
                    return "The event is invalid.";
                case 608:
                    return "The device does not exist.";
                case 609:
                    return "The device type does not exist.";
                case 610:
                    return "The buffer is invalid.";
                case 611:
                    return "The route is not available.";
                case 612:
                    return "The route is not allocated.";
                case 613:
                    return "Invalid compression specified.";
                case 614:
                    return "Out of buffers.";
                case 615:
                    return "The port was not found.";
                case 616:
                    return "An asynchronous request is pending.";
                case 617:
                    return "The port or device is already disconnecting.";
                case 618:
                    return "The port is not open.";
                case 619:
                    return "The port is disconnected.";
                case 620:
                    return "There are no endpoints.";
                case 621:
                    return "Cannot open the phone book file.";
                case 622:
                    return "Cannot load the phone book file.";
                case 623:
                    return "Cannot find the phone book entry.";
                case 624:
                    return "Cannot write the phone book file.";
                case 625:
                    return "Invalid information found in the phone book.";
                case 626:
                    return "Cannot load a string.";
                case 627:
                    return "Cannot find key.";
                case 628:
                    return "The port was disconnected.";
                case 629:
                    return "The port was disconnected by the remote machine.";
                case 630:
                    return "The port was disconnected due to hardware failure.";
                case 631:
                    return "The port was disconnected by the user.";
                case 632:
                    return "The structure size is incorrect.";
                case 633:
                    return "The port is already in use or is not configured for Remote Access dialout.";
                case 634:
                    return "Cannot register your computer on the remote network.";
                case 635:
                    return "Unknown error.";
                case 636:
                    return "The wrong device is attached to the port.";
                case 637:
                    return "The string could not be converted.";
                case 638:
                    return "The request has timed out.";
                case 639:
                    return "No asynchronous net available.";
                case 640:
                    return "A NetBIOS error has occurred.";
                case 641:
                    return "The server cannot allocate NetBIOS resources needed to support the client.";
                case 642:
                    return "One of your NetBIOS names is already registered on the remote network.";
                case 643:
                    return "A network adapter at the server failed.";
                case 644:
                    return "You will not receive network message popups.";
                case 645:
                    return "Internal authentication error.";
                case 646:
                    return "The account is not permitted to log on at this time of day.";
                case 647:
                    return "The account is disabled.";
                case 648:
                    return "The password has expired.";
                case 649:
                    return "The account does not have Remote Access permission.";
                case 650:
                    return "The Remote Access server is not responding.";
                case 651:
                    return "Your modem (or other connecting device) has reported an error.";
                case 652:
                    return "Unrecognized response from the device.";
                case 653:
                    return "A macro required by the device was not found in the device .INF file section.";
                case 654:
                    return "A command or response in the device .INF file section refers to an undefined macro";
                case 655:
                    return "The <message> macro was not found in the device .INF file section.";
                case 656:
                    return "The <defaultoff> macro in the device .INF file section contains an undefined macro";
                case 657:
                    return "The device .INF file could not be opened.";
                case 658:
                    return "The device name in the device .INF or media .INI file is too long.";
                case 659:
                    return "The media .INI file refers to an unknown device name.";
                case 660:
                    return "The device .INF file contains no responses for the command.";
                case 661:
                    return "The device .INF file is missing a command.";
                case 662:
                    return "Attempted to set a macro not listed in device .INF file section.";
                case 663:
                    return "The media .INI file refers to an unknown device type.";
                case 664:
                    return "Cannot allocate memory.";
                case 665:
                    return "The port is not configured for Remote Access.";
                case 666:
                    return "Your modem (or other connecting device) is not functioning.";
                case 667:
                    return "Cannot read the media .INI file.";
                case 668:
                    return "The connection dropped.";
                case 669:
                    return "The usage parameter in the media .INI file is invalid.";
                case 670:
                    return "Cannot read the section name from the media .INI file.";
                case 671:
                    return "Cannot read the device type from the media .INI file.";
                case 672:
                    return "Cannot read the device name from the media .INI file.";
                case 673:
                    return "Cannot read the usage from the media .INI file.";
                case 674:
                    return "Cannot read the maximum connection BPS rate from the media .INI file.";
                case 675:
                    return "Cannot read the maximum carrier BPS rate from the media .INI file.";
                case 676:
                    return "The line is busy.";
                case 677:
                    return "A person answered instead of a modem.";
                case 678:
                    return "There is no answer.";
                case 679:
                    return "Cannot detect carrier.";
                case 680:
                    return "There is no dial tone.";
                case 681:
                    return "General error reported by device.";
                case 682:
                    return "ERROR WRITING SECTIONNAME";
                case 683:
                    return "ERROR WRITING DEVICETYPE";
                case 684:
                    return "ERROR WRITING DEVICENAME";
                case 685:
                    return "ERROR WRITING MAXCONNECTBPS";
                case 686:
                    return "ERROR WRITING MAXCARRIERBPS";
                case 687:
                    return "ERROR WRITING USAGE";
                case 688:
                    return "ERROR WRITING DEFAULTOFF";
                case 689:
                    return "ERROR READING DEFAULTOFF";
                case 690:
                    return "ERROR EMPTY INI FILE";
                case 691:
                    return "Access denied because username and/or password is invalid on the domain.";
                case 692:
                    return "Hardware failure in port or attached device.";
                case 693:
                    return "ERROR NOT BINARY MACRO";
                case 694:
                    return "ERROR DCB NOT FOUND";
                case 695:
                    return "ERROR STATE MACHINES NOT STARTED";
                case 696:
                    return "ERROR STATE MACHINES ALREADY STARTED";
                case 697:
                    return "ERROR PARTIAL RESPONSE LOOPING";
                case 698:
                    return "A response keyname in the device .INF file is not in the expected format.";
                case 699:
                    return "The device response caused buffer overflow.";
                case 700:
                    return "The expanded command in the device .INF file is too long.";
                case 701:
                    return "The device moved to a BPS rate not supported by the COM driver.";
                case 702:
                    return "Device response received when none expected.";
                case 703:
                    return "ERROR INTERACTIVE MODE";
                case 704:
                    return "ERROR BAD CALLBACK NUMBER";
                case 705:
                    return "ERROR INVALID AUTH STATE";
                case 706:
                    return "ERROR WRITING INITBPS";
                case 707:
                    return "X.25 diagnostic indication.";
                case 708:
                    return "The account has expired.";
                case 709:
                    return "Error changing password on domain.";
                case 710:
                    return "Serial overrun errors were detected while communicating with your modem.";
                case 711:
                    return "RasMan initialization failure. Check the event log.";
                case 712:
                    return "Biplex port is initializing. Wait a few seconds and redial.";
                case 713:
                    return "No active ISDN lines are available.";
                case 714:
                    return "Not enough ISDN channels are available to make the call.";
                case 715:
                    return "Too many errors occurred because of poor phone line quality.";
                case 716:
                    return "The Remote Access IP configuration is unusable.";
                case 717:
                    return "No IP addresses are available in the static pool of Remote Access IP addresses.";
                case 718:
                    return "PPP timeout.";
                case 719:
                    return "PPP terminated by remote machine.";
                case 720:
                    return "No PPP control protocols configured.";
                case 721:
                    return "Remote PPP peer is not responding.";
                case 722:
                    return "The PPP packet is invalid.";
                case 723:
                    return "The phone number, including prefix and suffix, is too long.";
                case 724:
                    return "The IPX protocol cannot dial-out on the port because the computer is an IPX router.";
                case 725:
                    return "The IPX protocol cannot dial-in on the port because the IPX router is not installed.";
                case 726:
                    return "The IPX protocol cannot be used for dial-out on more than one port at a time.";
                case 727:
                    return "Cannot access TCPCFG.DLL.";
                case 728:
                    return "Cannot find an IP adapter bound to Remote Access.";
                case 729:
                    return "SLIP cannot be used unless the IP protocol is installed.";
                case 730:
                    return "Computer registration is not complete.";
                case 731:
                    return "The protocol is not configured.";
                case 732:
                    return "The PPP negotiation is not converging.";
                case 733:
                    return "The PPP control protocol for this network protocol is not available on the server.";
                case 734:
                    return "The PPP link control protocol terminated..";
                case 735:
                    return "The requested address was rejected by the server..";
                case 736:
                    return "The remote computer terminated the control protocol.";
                case 737:
                    return "Loopback detected..";
                case 738:
                    return "The server did not assign an address.";
                case 739:
                    return "The remote server cannot use the Windows NT encrypted password.";
                case 740:
                    return "The TAPI devices configured for Remote Access failed to initialize or were not installed correctly.";
                case 741:
                    return "The local computer does not support encryption.";
                case 742:
                    return "The remote server does not support encryption.";
                case 743:
                    return "The remote server requires encryption.";
                case 744:
                    return "Cannot use the IPX net number assigned by the remote server. Check the event log.";
                case 745:
                    return "ERROR_INVALID_SMM";
                case 746:
                    return "ERROR_SMM_UNINITIALIZED";
                case 747:
                    return "ERROR_NO_MAC_FOR_PORT";
                case 748:
                    return "ERROR_SMM_TIMEOUT";
                case 749:
                    return "ERROR_BAD_PHONE_NUMBER";
                case 750:
                    return "ERROR_WRONG_MODULE";
                case 751:
                    return "The callback number contains an invalid character. Only the following 18 characters are allowed: 0 to 9, T, P, W, (, ), -, @, and space";
                case 752:
                    return "A syntax error was encountered while processing a script.";
                case 753:
                    return "The connection could not be disconnected because it was created by the multi-protocol router.";
                case 754:
                    return "The system could not find the multi-link bundle.";
                case 755:
                    return "The system cannot perform automated dial because this connection has a custom dialer specified.";
                case 756:
                    return "This connection is already being dialed.";
                case 757:
                    return "Remote Access Services could not be started automatically. Additional information is provided in the event log.";
                case 758:
                    return "Internet Connection Sharing is already enabled on the connection.";
                case 759:
                    return "An error occurred while the existing Internet Connection Sharing settings were being changed.";
                case 760:
                    return "An error occurred while routing capabilities were being enabled.";
                case 761:
                    return "An error occurred while Internet Connection Sharing was being enabled for the connection.";
                case 762:
                    return "An error occurred while the local network was being configured for sharing.";
                case 763:
                    return "Internet Connection Sharing cannot be enabled. There is more than one LAN connection other than the connection to be shared.";
                case 764:
                    return "No smart card reader is installed.";
                case 765:
                    return "Internet Connection Sharing cannot be enabled. A LAN connection is already configured with the IP address that is required for automatic IP addressing.";
                case 766:
                    return "A certificate could not be found. Connections that use the L2TP protocol over IPSec require the installation of a machine certificate, also known as a computer certificate.";
                case 767:
                    return "Internet Connection Sharing cannot be enabled. The LAN connection selected as the private network has more than one IP address configured. Please reconfigure the LAN connection with a single IP address before enabling Internet Connection Sharing.";
                case 768:
                    return "The connection attempt failed because of failure to encrypt data.";
                case 769:
                    return "The specified destination is not reachable.";
                case 770:
                    return "The remote computer rejected the connection attempt.";
                case 771:
                    return "The connection attempt failed because the network is busy.";
                case 772:
                    return "The remote computer's network hardware is incompatible with the type of call requested.";
                case 773:
                    return "The connection attempt failed because the destination number has changed.";
                case 774:
                    return "The connection attempt failed because of a temporary failure. Try connecting again.";
                case 775:
                    return "The call was blocked by the remote computer.";
                case 776:
                    return "The call could not be connected because the remote computer has invoked the Do Not Disturb feature.";
                case 777:
                    return "The connection attempt failed because the modem (or other connecting device on the remote computer is out of order.";
                case 778:
                    return "It was not possible to verify the identity of the server.";
                case 779:
                    return "To dial out using this connection you must use a smart card.";
                case 780:
                    return "An attempted function is not valid for this connection.";
                case 781:
                    return "The connection requires a certificate, and no valid certificate was found. For further assistance, click More Info or search Help and Support Center for this error number.";
                case 782:
                    return "Internet Connection Sharing (ICS and Internet Connection Firewall (ICF cannot be enabled because Routing and Remote Access has been enabled on this computer. To enable ICS or ICF, first disable Routing and Remote Access. For more information about Routing and Remote Access, ICS, or ICF, see Help and Support.";
                case 783:
                    return "Internet Connection Sharing cannot be enabled. The LAN connection selected as the private network is either not present, or is disconnected from the network. Please ensure that the LAN adapter is connected before enabling Internet Connection Sharing.";
                case 784:
                    return "You cannot dial using this connection at logon time, because it is configured to use a user name different than the one on the smart card. If you want to use it at logon time, you must configure it to use the user name on the smart card.";
                case 785:
                    return "You cannot dial using this connection at logon time, because it is not configured to use a smart card. If you want to use it at logon time, you must edit the properties of this connection so that it uses a smart card.";
                case 786:
                    return "The L2TP connection attempt failed because there is no valid machine certificate on your computer for security authentication.";
                case 787:
                    return "The L2TP connection attempt failed because the security layer could not authenticate the remote computer.";
                case 788:
                    return "The L2TP connection attempt failed because the security layer could not negotiate compatible parameters with the remote computer.";
                case 789:
                    return "The L2TP connection attempt failed because the security layer encountered a processing error during initial negotiations with the remote computer.";
                case 790:
                    return "The L2TP connection attempt failed because certificate validation on the remote computer failed.";
                case 791:
                    return "The L2TP connection attempt failed because security policy for the connection was not found.";
                case 792:
                    return "The L2TP connection attempt failed because security negotiation timed out.";
                case 793:
                    return "The L2TP connection attempt failed because an error occurred while negotiating security.";
                case 794:
                    return "The Framed Protocol RADIUS attribute for this user is not PPP.";
                case 795:
                    return "The Tunnel Type RADIUS attribute for this user is not correct.";
                case 796:
                    return "The Service Type RADIUS attribute for this user is neither Framed nor Callback Framed.";
                case 797:
                    return "A connection to the remote computer could not be established because the modem was not found or was busy. For further assistance, click More Info or search Help and Support Center for this error number.";
                case 798:
                    return "A certificate could not be found that can be used with this Extensible Authentication Protocol.";
                case 799:
                    return "Internet Connection Sharing (ICS cannot be enabled due to an IP address conflict on the network. ICS requires the host be configured to use 192.168.0.1. Please ensure that no other client on the network is configured to use 192.168.0.1.";
                case 800:
                    return "Unable to establish the VPN connection. The VPN server may be unreachable, or security parameters may not be configured properly for this connection.";
                case 801:
                    return "This connection is configured to validate the identity of the access server, but Windows cannot verify the digital certificate sent by the server.";
                case 802:
                    return "The card supplied was not recognized. Please check that the card is inserted correctly, and fits tightly.";
                case 803:
                    return "The PEAP configuration stored in the session cookie does not match the current session configuration.";
                case 804:
                    return "The PEAP identity stored in the session cookie does not match the current identity.";
                case 805:
                    return "You cannot dial using this connection at logon time, because it is configured to use logged on user's credentials.";
                case 900:
                    return "The router is not running.";
                case 901:
                    return "The interface is already connected.";
                case 902:
                    return "The specified protocol identifier is not known to the router.";
                case 903:
                    return "The Demand-dial Interface Manager is not running.";
                case 904:
                    return "An interface with this name is already registered with the router.";
                case 905:
                    return "An interface with this name is not registered with the router.";
                case 906:
                    return "The interface is not connected.";
                case 907:
                    return "The specified protocol is stopping.";
                case 908:
                    return "The interface is connected and hence cannot be deleted.";
                case 909:
                    return "The interface credentials have not been set.";
                case 910:
                    return "This interface is already in the process of connecting.";
                case 911:
                    return "An update of routing information on this interface is already in progress.";
                case 912:
                    return "The interface configuration in invalid. There is already another interface that is connected to the same interface on the remote router.";
                case 913:
                    return "A Remote Access Client attempted to connect over a port that was reserved for Routers only.";
                case 914:
                    return "A Demand Dial Router attempted to connect over a port that was reserved for Remote Access Clients only.";
                case 915:
                    return "The client interface with this name already exists and is currently connected.";
                case 916:
                    return "The interface is in a disabled state.";
                case 917:
                    return "The authentication protocol was rejected by the remote peer.";
                case 918:
                    return "There are no authentication protocols available for use.";
                case 919:
                    return "The remote computer refused to be authenticated using the configured authentication protocol. The line has been disconnected.";
                case 920:
                    return "The remote account does not have Remote Access permission.";
                case 921:
                    return "The remote account has expired.";
                case 922:
                    return "The remote account is disabled.";
                case 923:
                    return "The remote account is not permitted to logon at this time of day.";
                case 924:
                    return "Access was denied to the remote peer because username and/or password is invalid on the domain.";
                case 925:
                    return "There are no routing enabled ports available for use by this demand dial interface.";
                case 926:
                    return "The port has been disconnected due to inactivity.";
                case 927:
                    return "The interface is not reachable at this time.";
                case 928:
                    return "The Demand Dial service is in a paused state.";
                case 929:
                    return "The interface has been disconnected by the administrator.";
                case 930:
                    return "The authentication server did not respond to authentication requests in a timely fashion.";
                case 931:
                    return "The maximum number of ports allowed for use in the multilinked connection has been reached.";
                case 932:
                    return "The connection time limit for the user has been reached.";
                case 933:
                    return "The maximum limit on the number of LAN interfaces supported has been reached.";
                case 934:
                    return "The maximum limit on the number of Demand Dial interfaces supported has been reached.";
                case 935:
                    return "The maximum limit on the number of Remote Access clients supported has been reached.";
                case 936:
                    return "The port has been disconnected due to the BAP policy.";
                case 937:
                    return "Because another connection of your type is in use, the incoming connection cannot accept your connection request.";
                case 938:
                    return "No RADIUS servers were located on the network.";
                case 939:
                    return "An invalid response was received from the RADIUS authentication server. Make sure that the case sensitive secret password for the RADIUS server is set correctly.";
                case 940:
                    return "You do not have permission to connect at this time.";
                case 941:
                    return "You do not have permission to connect using the current device type.";
                case 942:
                    return "You do not have permission to connect using the selected authentication protocol.";
                case 943:
                    return "BAP is required for this user.";
                case 944:
                    return "The interface is not allowed to connect at this time.";
                case 945:
                    return "The saved router configuration is incompatible with the current router.";
                case 946:
                    return "RemoteAccess has detected older format user accounts that will not be migrated automatically. To migrate these manually, run XXXX.";
                case 948:
                    return "The transport is already installed with the router.";
                case 949:
                    return "Received invalid signature length in packet from RADIUS server.";
                case 950:
                    return "Received invalid signature in packet from RADIUS server.";
                case 951:
                    return "Did not receive signature along with EAPMessage from RADIUS server.";
                case 952:
                    return "Received packet with invalid length or Id from RADIUS server.";
                case 953:
                    return "Received packet with attribute with invalid length from RADIUS server.";
                case 954:
                    return "Received invalid packet from RADIUS server.";
                case 955:
                    return "Authenticator does not match in packet from RADIUS server.";
                default:
                    {
                        return CSystem.FormatMessage(error);
                    }
            }
        }
        /// <summary>
        /// Runs one action synchronously. The action codes are 0 abort dial, 1 dial, 2 hang up, 3
        /// list entries, 4 list connections, 5 list devices, 6 create entry and 7 delete entry. A
        /// nonzero RAS result is turned into an ipw80dh in base.r by the finally block, unless an
        /// error was already recorded there.
        /// </summary>
        private void ProcessDial(int actiontype)
        {
            int rasRet = 0;
            RASCONNSTATUS rasStatus = new RASCONNSTATUS();
            bool passwordRetrieved = false;
            RASDIALPARAMS rasDialParams = new RASDIALPARAMS();
            // While a dial is running (m_Busy == 1), only action 0, which aborts that dial, may
            // enter. Any other action throws error 143. Action 0 returns m_Busy to 0 in its
            // finally block, so the dial's wait loop can see m_Abort and stop.
            if (m_Busy != 0 && !(m_Busy == 1 && actiontype == 0))
            {
                throw new ipw80dh(143, "Busy performing current action.");
            }
            // Clears the error left by the previous action. The fire_ methods raise nothing while
            // base.r is set, so a stale error would silence this action's events.
            base.r = null;
            try
            {
                db();
                switch (actiontype)
                {
                    case 0:  //Disconnect (This is used when a dial in progress needs to be terminated)
                        {
                            if (m_Busy == 1)
                            {
                                // Hangs up the handle of the dial in progress. The loop below
                                // polls until the status query reports an invalid handle (6),
                                // meaning the connection is gone, and raises a status event on
                                // each pass.
                                Ras.RasHangUp(m_DialConnection);
                                bool disconnected;
                                do
                                {
                                    c9();
                                    disconnected = ERROR_INVALID_HANDLE == Ras.RasGetConnectStatus(m_Connection, (IntPtr)(StructBase)rasStatus);
                                    if (disconnected)
                                    {
                                        String EventDescription = "Disconnected";
                                        fire_StatusMessage(RASCS_Disconnected, 0, EventDescription, "OK");
                                    } else {
                                        String RasErrorMessage = ParseRasError(rasStatus.dwError);
                                        String ConnectionState = getRasState(rasStatus.RasConnState);

                                        fire_StatusMessage((int)rasStatus.RasConnState, rasStatus.dwError, RasErrorMessage, ConnectionState);
                                    }
                                } while (!disconnected);
                                m_Connection = IntPtr.Zero;
                                // Makes the wait loop in the pending dial exit on its next check.
                                m_Abort = true;
                            }
                            break;
                        }
                    case 1:  // Connect/Dial
                        {
                            // Marks a dial in progress so that only an abort (action 0) can enter
                            // until this call returns.
                            m_Busy = 1; //indicates dial in progress
                            m_Abort = false;
                            // A named entry dials with its stored settings. Stored credentials are
                            // used where RasGetCredentials returns them, and RasGetEntryDialParams
                            // then fills in the rest. Without an entry name, the number and
                            // credentials set on this component are dialed directly.
                            if (m_PhoneEntry.Length > 0)
                            {
                                rasDialParams.szEntryName = m_PhoneEntry;
                                RASCREDENTIALS rasCreds;
                                // On Windows CE the credentials set on this component are used,
                                // and the credential store is not queried.
                                if (Environment.OSVersion.Platform == PlatformID.WinCE)
                                {
                                    rasDialParams.szUserName = m_UserName;
                                    rasDialParams.szPassword = m_Password;
                                    rasDialParams.szDomain = m_Domain;
                                } else {
                                    rasCreds = new RASCREDENTIALS();
                                    // Asks for user name, password and domain. RAS clears the mask
                                    // bit of each item it has no stored value for, so only the
                                    // items that come back are copied.
                                    rasCreds.dwMask = RASCM_UserName | RASCM_Password | RASCM_Domain;
                                    rasRet = Ras.RasGetCredentials(GetPhonebookPath(), m_PhoneEntry, (IntPtr)(StructBase)rasCreds);
                                    // If the credential lookup fails, its code is overwritten by
                                    // the next call, so the failure alone does not stop the dial.
                                    if (rasRet == 0)
                                    {
                                        if ((rasCreds.dwMask & RASCM_UserName) != 0)
                                        {
                                            rasDialParams.szUserName = rasCreds.szUserName;
                                        }
                                        if ((rasCreds.dwMask & RASCM_Password) != 0)
                                        {
                                            rasDialParams.szPassword = rasCreds.szPassword;
                                        }
                                        if ((rasCreds.dwMask & RASCM_Domain) != 0)
                                        {
                                            rasDialParams.szDomain = rasCreds.szDomain;
                                        }
                                    }
                                }
                                // passwordRetrieved is only filled here and is not read
                                // afterwards.
                                rasRet = Ras.RasGetEntryDialParams(GetPhonebookPath(), (IntPtr)(StructBase)rasDialParams, ref passwordRetrieved);
                            } else {
                                rasDialParams.szPhoneNumber = m_PhoneNumber;
                                rasDialParams.szCallbackNumber = m_CallbackNumber;
                                rasDialParams.szUserName = m_UserName;
                                rasDialParams.szPassword = m_Password;
                                rasDialParams.szDomain = m_Domain;
                            }
                            // A failure while gathering the dial parameters skips dialing. The
                            // finally block then reports that code.
                            if (rasRet == 0)
                            {
                                Completed = false; //signals start of synchronous process
                                m_DialConnection = IntPtr.Zero;
                                RASDIALEXTENSIONS rasDExts = null;
                                if (m_RascProp != 0)
                                {
                                    rasDExts = new RASDIALEXTENSIONS();
                                    // Bit 1 is always added to the option bits taken from
                                    // configuration.
                                    rasDExts.dwfOptions = 1 | (int)m_RascProp;
                                }
                                if (!m_InteractiveDial)
                                {
                                    // RasDial returns at once and reports progress through
                                    // m_RasDialFunc. The loop below keeps this call blocked until
                                    // the dial connects, fails, is aborted, or RasDialFunc clears
                                    // the handle.
                                    if ((rasRet = Ras.RasDial((IntPtr)(StructBase)rasDExts,
                                    GetPhonebookPath(), (IntPtr)(StructBase)rasDialParams, 0, (System.Delegate)m_RasDialFunc,
                                    ref m_DialConnection)) == 0)
                                    {
                                        //only synchronous after successful start of dial attempt
                                        while ((!Completed && (!m_Abort && m_DialConnection !=
                                        IntPtr.Zero)))
                                        {
                                            // Polling here catches the connected state even if the
                                            // callback for it is never processed.
                                            int status = Ras.RasGetConnectStatus(m_DialConnection, (IntPtr)(StructBase)rasStatus);
                                            if (status == 0)
                                            {
                                                if (RASCS_Connected == (int)rasStatus.RasConnState) Completed = true;
                                            }
                                            // Called on every pass of the wait loop, so this loop
                                            // depends on it to give time to other work and to the
                                            // abort path.
                                            c9();
                                        }
                                        // Copied even when the loop ended through an abort or a
                                        // failure, in which case the value may be IntPtr.Zero.
                                        m_Connection = m_DialConnection;
                                    } else {
                                        // RasDial can return a handle even when it fails at once.
                                        // That handle is released here.
                                        if (m_DialConnection != IntPtr.Zero)
                                        {
                                            Ras.RasHangUp(m_DialConnection);
                                        }
                                        m_DialConnection = IntPtr.Zero;
                                    }
                                } else {
                                    // Shows the system dial dialog for the entry. The number set
                                    // on this component overrides the entry's number only when it
                                    // is not empty.
                                    MY_RASDIALDLG rasDlg = default(MY_RASDIALDLG);
                                    rasDlg.dwSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(MY_RASDIALDLG));
                                    // RasDialDlg returns zero when the call did not connect, and
                                    // the reason is then in dwError. A cancelled dialog leaves
                                    // dwError at 0, so it reports no error. A nonzero return means
                                    // the call connected.
                                    if ((rasRet = Ras.RasDialDlg(GetPhonebookPath(), m_PhoneEntry, ((m_PhoneNumber.Length > 0) ? m_PhoneNumber : null), ref rasDlg)) == 0)
                                    {
                                        rasRet = rasDlg.dwError;
                                    } else {
                                        rasRet = 0;
                                    }

                                }
                            }
                            break;
                        }
                    case 6:
                        {
                            // Create a new entry with the specified properties.
                            RASENTRY rasEntryExists = new RASENTRY();
                            int lpbEntryInfoSize = ((StructBase)rasEntryExists).dwSize;
                            rasRet = Ras.RasGetEntryProperties(GetPhonebookPath(), m_PhoneEntry, (IntPtr)(StructBase)rasEntryExists, ref lpbEntryInfoSize, 0, 0);

                            if (rasRet == 0) //entry exists
                            {
                                if (m_AllowEntryOverride == false) throw new ipw80dh(302, "Entry already exists.");
                            } else if (rasRet != ERROR_CANNOT_FIND_PHONEBOOK_ENTRY && rasRet != ERROR_BUFFER_TOO_SMALL)
                            {
                                throw new ipw80dh(rasRet, ParseRasError(rasRet));
                            } //otherwise, just create the entry
                            if (m_PhoneBookEntry == null)
                            {
                                m_PhoneBookEntry = new RASENTRY();
                            }
                            // The option flags are rebuilt on every create, so flags from a
                            // previously loaded entry are not kept.
                            m_PhoneBookEntry.dwfOptions = 0;

                            m_PhoneBookEntry.dwfOptions |= RASEO_RemoteDefaultGateway;
                            m_PhoneBookEntry.dwfOptions |= RASEO_SwCompression;
                            // Specific name and IP flags are set only when the matching address is
                            // not zero, because IPFromInt turns zero into an empty string.
                            if (GetServerIP().Length > 0)
                            {
                                m_PhoneBookEntry.dwfOptions |= RASEO_SpecificNameServers;
                            }
                            if (GetIPAddress().Length > 0)
                            {
                                m_PhoneBookEntry.dwfOptions |= RASEO_SpecificIpAddr;
                            }
                            m_PhoneBookEntry.dwfNetProtocols = RASNP_Ip;
                            m_PhoneBookEntry.dwFramingProtocol = RASFP_Ppp;
                            // The entry has to be written before its dial parameters can be stored
                            // against the name, so a failure here skips the credential step.
                            rasRet = Ras.RasSetEntryProperties(GetPhonebookPath(), m_PhoneEntry, (IntPtr)(StructBase)m_PhoneBookEntry, ((StructBase)m_PhoneBookEntry).dwSize, 0, 0);
                            if (rasRet != 0) break;
                            rasDialParams.szEntryName = m_PhoneEntry;
                            rasDialParams.szPhoneNumber = m_PhoneNumber;
                            rasDialParams.szCallbackNumber = m_CallbackNumber;
                            rasDialParams.szUserName = m_UserName;
                            rasDialParams.szPassword = m_Password;
                            rasDialParams.szDomain = m_Domain;
                            // Stores the number and credentials for the new entry. Passing false
                            // keeps the password rather than removing it.
                            rasRet = Ras.RasSetEntryDialParams(GetPhonebookPath(), (IntPtr)(StructBase)rasDialParams, false);
                            if (rasRet != 0 && base.r == null)
                            {
                                base.r = new ipw80dh(rasRet, ParseRasError(rasRet));
                            }
                            break;
                        }
                    case 7:
                        {
                            rasRet = Ras.RasDeleteEntry(GetPhonebookPath(), m_PhoneEntry);
                            // An invalid name (123) is treated as success, so deleting an entry
                            // that cannot exist does not report an error.
                            if (rasRet == ERROR_INVALID_NAME)
                            {
                                rasRet = 0;
                            }
                            break;
                        }
                    case 2:
                        {
                            // Does nothing when no connection handle is held. After hang up, this
                            // polls until the handle is invalid (6), raising a status event on
                            // each pass, and then forgets the handle.
                            if (m_Connection != IntPtr.Zero)
                            {
                                Ras.RasHangUp(m_Connection);
                                bool disconnected;
                                do
                                {
                                    c9();
                                    disconnected = ERROR_INVALID_HANDLE == Ras.RasGetConnectStatus(m_Connection, (IntPtr)(StructBase)rasStatus);
                                    if (disconnected)
                                    {
                                        String EventDescription = "Disconnected";
                                        fire_StatusMessage(RASCS_Disconnected, 0, EventDescription, "OK");
                                    } else {
                                        String RasErrorMessage = ParseRasError(rasStatus.dwError);
                                        String ConnectionState = getRasState(rasStatus.RasConnState);

                                        fire_StatusMessage((int)rasStatus.RasConnState, rasStatus.dwError, RasErrorMessage, ConnectionState);
                                    }
                                } while (!disconnected);
                                m_Connection = IntPtr.Zero;
                                Completed = true;
                            }
                            break;
                        }
                    case 3: //Enumerate Existing Entries in Phonebook
                        {
                            RASENTRYNAME rasEntry = new RASENTRYNAME();
                            int lpbEntryInfoSize = ((StructBase)rasEntry).dwSize;
                            // The first call uses room for one structure. RAS requires dwSize to
                            // be written at offset 0 of the buffer before the call. On 603, RAS
                            // puts the needed byte count in lpbEntryInfoSize, and the second call
                            // uses a buffer of that size.
                            IntPtr lpbInfo = CSystem.AllocHLocal(((StructBase)rasEntry).dwSize);
                            System.Runtime.InteropServices.Marshal.WriteInt32(lpbInfo, 0, ((StructBase)rasEntry).dwSize);
                            int total = 0;
                            rasRet = Ras.RasEnumEntries(null, GetPhonebookPath(), lpbInfo, ref lpbEntryInfoSize, out total);
                            if (rasRet == ERROR_BUFFER_TOO_SMALL)
                            {
                                CSystem.FreeHLocal(ref lpbInfo);
                                lpbInfo = CSystem.AllocHLocal(lpbEntryInfoSize);
                                // The first structure of the new buffer needs dwSize written
                                // again, because the old buffer was freed.
                                System.Runtime.InteropServices.Marshal.WriteInt32(lpbInfo, 0, ((StructBase)rasEntry).dwSize);
                                rasRet = Ras.RasEnumEntries(null, GetPhonebookPath(), lpbInfo, ref lpbEntryInfoSize, out total);
                            }
                            if (0 == rasRet)
                            {
                                // Moves the shared RASENTRYNAME view over each record in place,
                                // with a stride of one structure size. Record 2 starts at lpbInfo
                                // + 2 * dwSize.
                                for (int pos = 0; pos < total; pos++)
                                {
                                    ((StructBase)rasEntry).ptr = new IntPtr((int)lpbInfo + ((StructBase)rasEntry).dwSize * pos);
                                    List_PhoneEntry(rasEntry.szEntryName);
                                }
                            } else {
                                String ErrDesc = "Cannot list phonebook (" + rasRet + ").";
                                // A listing failure is passed to ag with error 202 instead of
                                // being thrown. rasRet stays nonzero, so the finally block also
                                // records it.
                                ag(new ipw80dh(202, ErrDesc));
                            }
                            ((StructBase)rasEntry).ptr = IntPtr.Zero;
                            CSystem.FreeHLocal(ref lpbInfo);
                            break;
                        }
                    case 4: //ListActiveConnections
                        {
                            RASCONN rasConn = new RASCONN();
                            int lpbConnInfoSize = ((StructBase)rasConn).dwSize;
                            int connections = 0;
                            // Same two-step sizing as listing entries: first one structure with
                            // dwSize set at offset 0, then a buffer of the size RAS reported on
                            // 603.
                            IntPtr lpbConnInfo = CSystem.AllocHLocal(((StructBase)rasConn).dwSize);
                            System.Runtime.InteropServices.Marshal.WriteInt32(lpbConnInfo, 0, ((StructBase)rasConn).dwSize);
                            int count = 0;
                            rasRet = Ras.RasEnumConnections(lpbConnInfo, ref lpbConnInfoSize, out connections);
                            if (rasRet == ERROR_BUFFER_TOO_SMALL)
                            {
                                CSystem.FreeHLocal(ref lpbConnInfo);
                                lpbConnInfo = CSystem.AllocHLocal(lpbConnInfoSize);
                                System.Runtime.InteropServices.Marshal.WriteInt32(lpbConnInfo, 0, ((StructBase)rasConn).dwSize);
                                rasRet = Ras.RasEnumConnections(lpbConnInfo, ref lpbConnInfoSize, out connections);
                            }

                            if (rasRet == 0)
                            {
                                for (count = 0; count < connections; count++)
                                {
                                    ((StructBase)rasConn).ptr = new IntPtr((int)lpbConnInfo + ((StructBase)rasConn).dwSize * count);
                                    // Writes dwSize into each record before reading it.
                                    System.Runtime.InteropServices.Marshal.WriteInt32((IntPtr)(StructBase)rasConn, 0, ((StructBase)rasConn).dwSize);

                                    // The status result is not checked, so a connection that ends
                                    // during listing is reported with whatever rasStatus last
                                    // held.
                                    Ras.RasGetConnectStatus(rasConn.hrasConn, (IntPtr)(StructBase)rasStatus);
                                    fire_ListConnection(rasConn.hrasConn, rasConn.szEntryName, rasStatus.szDeviceName, rasStatus.szDeviceType, getRasState(rasStatus.RasConnState));
                                }
                                ((StructBase)rasConn).ptr = IntPtr.Zero;
                            }
                            CSystem.FreeHLocal(ref lpbConnInfo);
                            break;
                        }
                    case 5: //List Devices
                        {
                            RASDEVINFO rasDev = new RASDEVINFO();
                            int rasDevSize = ((StructBase)rasDev).dwSize;
                            IntPtr lpbINFO = CSystem.AllocHLocal(rasDevSize);
                            System.Runtime.InteropServices.Marshal.WriteInt32(lpbINFO, 0, ((StructBase)rasDev).dwSize);
                            int count = 0;
                            rasRet = Ras.RasEnumDevices(lpbINFO, ref rasDevSize, out count);
                            // Also reallocates when RAS reports a needed size larger than one
                            // structure, even without a 603 code.
                            if (rasRet == ERROR_BUFFER_TOO_SMALL || rasDevSize > ((StructBase)rasDev).dwSize)
                            {
                                CSystem.FreeHLocal(ref lpbINFO);
                                lpbINFO = CSystem.AllocHLocal(rasDevSize);
                                System.Runtime.InteropServices.Marshal.WriteInt32(lpbINFO, 0, ((StructBase)rasDev).dwSize);
                                rasRet = Ras.RasEnumDevices(lpbINFO, ref rasDevSize, out count);
                            }

                            if (rasRet == 0)
                            {
                                for (int pos = 0; pos < count; pos++)
                                {
                                    ((StructBase)rasDev).ptr = new IntPtr((int)lpbINFO + ((StructBase)rasDev).dwSize * pos);
                                    fire_ListDevice(rasDev.szDeviceName, rasDev.szDeviceType);
                                }
                                ((StructBase)rasDev).ptr = IntPtr.Zero;
                            }
                            CSystem.FreeHLocal(ref lpbINFO);
                            break;
                        }
                }
            }
            catch (ipw80dh rasErr)
            {
                // Keeps the first error of this call. If a dial was started, its handle is hung up
                // so no half-open connection stays behind.
                if (base.r == null) base.r = rasErr;
                if (actiontype == 1 && m_DialConnection != IntPtr.Zero)
                {
                    Ras.RasHangUp(m_DialConnection);
                    m_DialConnection = IntPtr.Zero;
                }
            }
            finally
            {
                // Always clears the busy mark, including after an error, so the next action can
                // run.
                m_Busy = 0;      //back to not busy
                if (rasRet != 0 && base.r == null)
                {
                    base.r = new ipw80dh(rasRet, ParseRasError(rasRet));
                }
                dl();
            }
        }
        /// <summary>
        /// Treated as an abort of a dial in progress. Outside a dial it does nothing.
        /// </summary>
        internal override void bu()
        {
            ProcessDial(0);
        }
        public void ConnectAsync()
        {
            ProcessDial(1);
        }
        public void CreateEntryAsync()
        {
            ProcessDial(6);
        }
        public void DeleteAsync()
        {
            ProcessDial(7);
        }
        public void DisconnectAsync()
        {
            ProcessDial(2);
        }
        public void ListActiveConnectionsAsync()
        {
            ProcessDial(4);
        }
        public void ListDevicesAsync()
        {
            ProcessDial(5);
        }
        public void ListEntriesAsync()
        {
            ProcessDial(3);
        }
        /// <summary>
        /// Dials through the system dialog for this one call only. The previous InteractiveDial
        /// value is restored even if the dial throws.
        /// </summary>
        public void DialAsync()
        {
            bool temp = m_InteractiveDial;
            try
            {
                m_InteractiveDial = true;
                ProcessDial(1);
            }
            finally
            {
                m_InteractiveDial = temp;
            }
        }
        /// <summary>
        /// Settings start as empty strings rather than null, because later code reads .Length on
        /// them. Dial option bits start at 1.
        /// </summary>
        void Reset()
        {
            m_Busy = 0;
            m_CallbackNumber = "";
            m_Domain = "";
            m_Password = "";
            m_PhonebookPath = "";
            m_PhoneEntry = "";
            m_PhoneNumber = "";
            m_UserName = "";
            m_RascProp = 1u;
            m_InteractiveDial = false;
            m_PhoneBookEntry = new RASENTRY();
            // The delegate is created only once, so a repeated Reset keeps the same instance.
            if (m_RasDialFunc == null)
            {
                m_RasDialFunc = new nsoftware.Sys.Internal.Private.RasDialFunc(this.RasDialFunc);
            }
        }
        /// <summary>
        /// Callback given to RasDial. The second argument carries the connection state and the
        /// third carries the error code. It runs under a lock on base.t.
        /// </summary>
        internal void RasDialFunc(int uMsg, int dwProcess, int hwndProcess)
        {
            lock (base.t)
            {
                if (uMsg == WM_RASDIALEVENT)
                {
                    string sConnBuf = getRasState((RASCONNSTATE)dwProcess);
                    string sErr = ParseRasError(hwndProcess);
                    fire_StatusMessage(dwProcess, hwndProcess, sConnBuf, sErr);
                    bool RasProcessed = false;
                    // Only states above RASCS_WaitForCallback are checked. Paused states need
                    // input this component does not give, so the dial is ended for them. Connected
                    // or disconnected only ends the wait.
                    if (dwProcess > RASCS_WaitForCallback)
                    {
                        switch (dwProcess)
                        {
                            case RASCS_Interactive:
                            case RASCS_RetryAuthentication:
                            case RASCS_CallbackSetByCaller:
                            case RASCS_PasswordExpired:
                                RasProcessed = true;
                                break;
                            case RASCS_Connected:
                            case RASCS_Disconnected:
                                Completed = true;
                                break;
                            default:
                                // A state value that falls within the RAS error code range is
                                // handled as a failure.
                                if (dwProcess > 600 && dwProcess <= 801)
                                {
                                    RasProcessed = true;
                                }
                                break;
                        }
                    }
                    // Any nonzero error code also ends the dial. Clearing m_DialConnection makes
                    // the wait loop in ProcessDial stop.
                    if (RasProcessed || hwndProcess != 0)
                    {
                        Ras.RasHangUp(m_DialConnection);
                        m_DialConnection = IntPtr.Zero;
                        Completed = true;
                    }
                }
            }
        }
        /// <summary>
        /// Returns null to select the system default phonebook. This is used on any platform other
        /// than Windows NT, or when no phonebook path is set.
        /// </summary>
        private String GetPhonebookPath()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // CE or Other States
                return null;
            }
            return m_PhonebookPath.Length > 0 ? m_PhonebookPath : null;
        }
        /// <summary>
        /// Readable text for a connection state. Values with no case here give "no description
        /// available".
        /// </summary>
        private String getRasState(RASCONNSTATE rastState)
        {
            switch (rastState)
            {
                case RASCONNSTATE.RASCS_OpenPort:
                    return "open port";
                case RASCONNSTATE.RASCS_PortOpened:
                    return "port opened";
                case RASCONNSTATE.RASCS_ConnectDevice:
                    return "connect device";
                case RASCONNSTATE.RASCS_DeviceConnected:
                    return "device connected";
                case RASCONNSTATE.RASCS_AllDevicesConnected:
                    return "all devices connected";
                case RASCONNSTATE.RASCS_Authenticate:
                    return "authenticate";
                case RASCONNSTATE.RASCS_AuthNotify:
                    return "authenticate: notify";
                case RASCONNSTATE.RASCS_AuthRetry:
                    return "authentication: retry";
                case RASCONNSTATE.RASCS_AuthCallback:
                    return "authentication: callback";
                case RASCONNSTATE.RASCS_AuthChangePassword:
                    return "authentication: change password";
                case RASCONNSTATE.RASCS_AuthProject:
                    return "authentication: project";
                case RASCONNSTATE.RASCS_AuthLinkSpeed:
                    return "authentication: link speed";
                case RASCONNSTATE.RASCS_AuthAck:
                    return "authentication: acknowledge";
                case RASCONNSTATE.RASCS_ReAuthenticate:
                    return "reauthentication";
                case RASCONNSTATE.RASCS_Authenticated:
                    return "authenticated";
                case RASCONNSTATE.RASCS_PrepareForCallback:
                    return "prepare for callback";
                case RASCONNSTATE.RASCS_WaitForModemReset:
                    return "wait for modem reset";
                case RASCONNSTATE.RASCS_WaitForCallback:
                    return "wait for modem callback";
                case RASCONNSTATE.RASCS_Projected:
                    return "projected";
                case RASCONNSTATE.RASCS_StartAuthentication:
                    return "start authentication";
                case RASCONNSTATE.RASCS_CallbackComplete:
                    return "callback complete";
                case RASCONNSTATE.RASCS_LogonNetwork:
                    return "logon network";
                case RASCONNSTATE.RASCS_Interactive:
                    return "interactive";
                case RASCONNSTATE.RASCS_RetryAuthentication:
                    return "retry authentication";
                case RASCONNSTATE.RASCS_CallbackSetByCaller:
                    return "callback set by Caller";
                case RASCONNSTATE.RASCS_PasswordExpired:
                    return "password expired";
                case RASCONNSTATE.RASCS_Connected:
                    return "connected";
                case RASCONNSTATE.RASCS_Disconnected:
                    return "disconnected";
            }
            return "no description available";
        }
        /// <summary>
        /// The fire_ methods and List_PhoneEntry raise nothing without an outer component, or once
        /// base.r holds an error for the current action.
        /// </summary>
        public void fire_ListConnection(Object ConnectionHandle, String Entry, String ConnectionDevice, String ConnectionDeviceType, String ConnectionStatus)
        {
            if (o == null || base.r != null)
            {
                return;
            }
            o.a(ConnectionHandle, Entry, ConnectionDevice, ConnectionDeviceType, ConnectionStatus);
        }
        public void fire_ListDevice(String DeviceName, String DeviceType)
        {
            if (o == null || base.r != null)
            {
                return;
            }
            o.a(DeviceName, DeviceType);
        }
        public override void ck(int ErrorCode, String Description)
        {
            if (o == null || base.r != null)
            {
                return;
            }
            o.a(ErrorCode, Description);
        }
        public void List_PhoneEntry(String PhoneEntry)
        {
            if (o == null || base.r != null)
            {
                return;
            }
            o.a(PhoneEntry);
        }
        public void fire_StatusMessage(int State_, int Error, String Message, String Status)
        {
            if (o == null || base.r != null)
            {
                return;
            }
            o.a(State_, Error, Message, Status);
        }
    }
}
