/*
 * Starts a Windows Forms app after reading the IPv4 configuration, and offers static helpers that
 * run arp, netsh, ping, curl and explorer as hidden child processes and parse their redirected
 * text output into shared static fields. getNetsh, getLocalAddress and arper split tool output on
 * fixed runs of spaces, line breaks and header labels, then scan the pieces, and the last piece
 * holding a dot becomes LocalIPAddress, whose dot-separated parts fill IPRange. arper also
 * collects IP and MAC pairs, and ShowInterfaceSummary fills the adapter lists from the .NET
 * interface list. All state is static, so results persist between calls and each run overwrites
 * the scalar fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace IPTool
{
    /// <summary>
    /// The class is static and non-generic, which C# requires for it to hold the Contains extension
    /// method below.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// returnedIP and returnedName are parallel: the same index in each comes from one adapter
        /// address found by ShowInterfaceSummary.
        /// </summary>
        public static List<string> returnedName = new List<string>();
        public static List<string> returnedIP = new List<string>();
        /// <summary>
        /// IPlist and MAClist are parallel too; arper only appends to them, so pairs pile up across
        /// calls unless something else clears them.
        /// </summary>
        public static List<string> IPlist = new List<string>();
        public static List<string> MAClist = new List<string>();
        /// <summary>
        /// arper sets both of these to null before it scans, and LocalIPUpdate reads a null
        /// IPAddressLocal as no match.
        /// </summary>
        public static string IPAddressLocal = "000.000.000.000";
        public static string MACAddressLocal = "00-00-00-00-00-00";
        
        /// <summary>
        /// The placeholder splits into four dotted parts, so IPRange still gets four entries when a
        /// scan finds no dotted piece.
        /// </summary>
        private static string LocalIPAddress = "000.000.000.000";
        /// <summary>
        /// adapterName starts with eight slots and is enlarged by ShowInterfaceSummary when more
        /// adapters exist.
        /// </summary>
        public static string[] adapterName = { "", "", "", "", "", "", "", "" };
        public static string[] adapterAddress = { "", "", "", "", "", "", "", "", "" };
        /// <summary>
        /// Set by getNetsh from the DHCP value of each interface it parses, so the last one parsed
        /// decides.
        /// </summary>
        private static bool DHCPenabled = false;
        public static string LocalAddress;
        public static string computersAddress;
        public static string ModuleMAC;
        public static string errorOutput;
        private static double Percentage;
        private static string lastPercent;
        private static double progressFraction;
        private static string[] IPRange;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // getNetsh runs before the form is built, so LocalIPAddress and computersAddress
            // already hold values when MainForm starts.
            getNetsh();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
        private static System.Timers.Timer aTimer;

        private static void SetTimer()
        {
            // Create a timer with a five second interval.
            aTimer = new System.Timers.Timer(5000);
            // Hook up the Elapsed event for the timer.
            aTimer.Elapsed += OnTimedEvent;
            // AutoReset makes the timer fire every five seconds rather than once; Elapsed runs off
            // the UI thread.
            aTimer.AutoReset = true;
            aTimer.Enabled = true;
        }

        private static void OnTimedEvent(Object source, System.Timers.ElapsedEventArgs e)
        {
        }
        /// <summary>
        /// Copies arper's last match into the display fields, or "Not found" for both when arper
        /// matched nothing.
        /// </summary>
        private static void LocalIPUpdate()
        {
            if (IPAddressLocal != null)
            {
                LocalAddress = IPAddressLocal;
                ModuleMAC = MACAddressLocal;
            }
            else
            {
                LocalAddress = "Not found";
                ModuleMAC = "Not found";
            }
        }

        public static void openBrowser(string address)
        {
            // explorer.exe opens the address, with a scheme prefix, in the default browser.
            Process.Start("explorer.exe", "HTTP://" + address);
        }

        public static void arper(string filter, string ipFilter)
        {
            // Clearing first means a run with no matching pair leaves null, which LocalIPUpdate
            // turns into "Not found".
            IPAddressLocal = null;
            MACAddressLocal = null;
            LocalAddress = null;
            ModuleMAC = null;
            // The separators are the space runs that pad arp's columns, line breaks and the
            // interface header labels; with StringSplitOptions.None, adjacent separators leave
            // empty pieces, which keeps the pieces in column order.
            string[] split = { "         ", "              ", "       ", "     ", "\r\n", "\n", "Interface: ", " --- " };
            string[] ipFilterStringSplit = { "." };
            string[] ipFilterSplit = ipFilter.Split(ipFilterStringSplit, StringSplitOptions.None);
            string ipFilter2 = ipFilterSplit[0] + "." + ipFilterSplit[1] + "." + ipFilterSplit[2];
            Process arp = new Process();
            arp.StartInfo.UseShellExecute = false;
            arp.StartInfo.RedirectStandardOutput = true;
            arp.StartInfo.FileName = "arp.exe";
            arp.StartInfo.CreateNoWindow = true;
            arp.StartInfo.Arguments = "-a";
            arp.Start();
            // Reading all output before WaitForExit keeps arp from blocking on a full output pipe.
            string output = arp.StandardOutput.ReadToEnd();
            string[] split_output = output.Split(split, StringSplitOptions.None);
            StringComparison stringComparison = StringComparison.Ordinal;
            int output_split_int = 0;
            // The counter moves in step with foreach; pieces containing a space are skipped, and
            // the last remaining piece with a dot is kept.
            foreach (var str in split_output)
            {
                if (split_output[output_split_int].Contains(" ", stringComparison))
                {
                    output_split_int++;
                    continue;
                }
                if (split_output[output_split_int].Contains(".", stringComparison))
                {
                    LocalIPAddress = split_output[output_split_int];
                }
                output_split_int++;
            }
            IPRange = LocalIPAddress.Split(ipFilterStringSplit, StringSplitOptions.None);
            
            int split_output_int2 = 0;
            foreach (var str in split_output)
            {
                // Trimming in place means the piece read at ipIndex, one step back, is already
                // trimmed.
                split_output[split_output_int2] = str.Trim();

                if (split_output[split_output_int2].Contains(filter, stringComparison))
                {
                    // The piece just before a match for filter is read as its IP; each match
                    // overwrites IPAddressLocal and MACAddressLocal, so the last matching pair is
                    // kept while every pair goes to the lists.
                    int ipIndex = split_output_int2 - 1;
                    if (split_output[ipIndex].Contains(ipFilter2, stringComparison))
                    {

                        IPAddressLocal = split_output[ipIndex];
                        MACAddressLocal = split_output[split_output_int2];
                        IPlist.Add(split_output[ipIndex]);
                        MAClist.Add(split_output[split_output_int2]);
                    }
                        
                }
                
                split_output_int2++;
            }
            arp.WaitForExit();

        }
        public static void setLocalAddress(string block1, string block2, string block3, string block4, string Adapter)
        {
            Debug.WriteLine(Adapter);
            // The adapter name keeps its spaces because it goes inside quotes, while each octet
            // also loses whitespace, so " 10" becomes "10".
            Adapter = CleanArgument(Adapter, true);
            block1 = CleanArgument(block1, false);
            block2 = CleanArgument(block2, false);
            block3 = CleanArgument(block3, false);
            block4 = CleanArgument(block4, false);
            Process netsh = new Process();
            netsh.StartInfo.UseShellExecute = false;
            netsh.StartInfo.Verb = "runas";
            netsh.StartInfo.RedirectStandardOutput = true;
            netsh.StartInfo.FileName = "netsh.exe";
            netsh.StartInfo.CreateNoWindow = true;
            netsh.StartInfo.Arguments = "interface ip set address \"" + Adapter + "\" static " + block1 + "." + block2 + "." + block3 + "." + block4 + " 255.255.255.0";
            Debug.WriteLine("interface ip set address \"" + Adapter + "\" static " + block1 + "." + block2 + "." + block3 + "." + block4 + " 255.255.255.0");
            netsh.Start();
            // Only standard output is captured, so errorOutput holds whatever netsh prints there,
            // success or failure message alike.
            errorOutput = netsh.StandardOutput.ReadToEnd();
            netsh.WaitForExit();
        }

        /// <summary>
        /// Returns null unchanged; otherwise drops double quotes and backslashes, and whitespace
        /// unless allowSpaces is set, so "My \"LAN\"" with true becomes "My LAN".
        /// </summary>
        private static string CleanArgument(string value, bool allowSpaces)
        {
            if (value == null)
                return value;
            StringBuilder cleaned = new StringBuilder();
            foreach (char c in value)
            {
                if (c != '"' && c != '\\' && (allowSpaces || !char.IsWhiteSpace(c)))
                    cleaned.Append(c);
            }
            return cleaned.ToString();
        }

        public static void getLocalAddress()
        {
            string[] split = { "         ", "              ", "       ", "     ", "\r\n", "\n", "Interface: ", " --- " };
            string[] LocalIPAddressStringSplit = { "." };

            Process arp = new Process();
            arp.StartInfo.UseShellExecute = false;
            arp.StartInfo.RedirectStandardOutput = true;
            arp.StartInfo.FileName = "arp.exe";
            arp.StartInfo.CreateNoWindow = true;
            arp.StartInfo.Arguments = "-a";
            arp.Start();
            string output = arp.StandardOutput.ReadToEnd();
            string[] split_output = output.Split(split, StringSplitOptions.None);
            StringComparison stringComparison = StringComparison.Ordinal;
            int output_split_int = 0;
            Debug.Print(output);
            // Same scan as the first pass of arper: pieces with a space are skipped and the last
            // dotted piece wins.
            foreach (var str in split_output)
            {
                if (split_output[output_split_int].Contains(" ", stringComparison))
                {
                    output_split_int++;
                    continue;
                }
                if (split_output[output_split_int].Contains(".", stringComparison))
                {
                    LocalIPAddress = split_output[output_split_int];
                }
                output_split_int++;
            }
            
            IPRange = LocalIPAddress.Split(LocalIPAddressStringSplit, StringSplitOptions.None);
            // Rebuilds the address from its first four parts, so any text past a fourth dot is
            // dropped.
            computersAddress = IPRange[0] + "." + IPRange[1] + "." + IPRange[2] + "." + IPRange[3];
            arp.WaitForExit();
        }


        public static void getNetsh()
        {
            // Splits on the interface header, four-space indents, a colon followed by padding
            // between label and value, and line breaks.
            string[] split = { "Configuration for interface ", "    ", ":                           ", ":                        ", "\r\n", "\n" };
            string[] LocalIPAddressStringSplit = { "." };

            Process netsh = new Process();
            netsh.StartInfo.UseShellExecute = false;
            netsh.StartInfo.RedirectStandardOutput = true;
            netsh.StartInfo.FileName = "netsh.exe";
            netsh.StartInfo.CreateNoWindow = true;
            netsh.StartInfo.Arguments = "interface ipv4 show config";
            netsh.Start();
            string output = netsh.StandardOutput.ReadToEnd();
            string[] split_output = output.Split(split, StringSplitOptions.None);
            StringComparison stringComparison = StringComparison.Ordinal;
            int output_split_int = 0; int interfaceNameIndex = 0;

            foreach (var str in split_output)
            {
                if (split_output[output_split_int].Contains("Loopback Pseudo-Interface", stringComparison))
                {
                    output_split_int++;
                    continue;
                }
                // Get Interface Name
                if ((split_output[output_split_int].Contains("DHCP enabled", stringComparison)))
                {
                    
                    // Walks back from the DHCP label to the nearest piece containing a double
                    // quote, the quoted interface name; it relies on such a piece appearing
                    // earlier in the output.
                    interfaceNameIndex = output_split_int;
                    while (!split_output[interfaceNameIndex].Contains("\"",stringComparison))
                    {
                        interfaceNameIndex--;
                    }

                }
                
                
                if ((split_output[output_split_int].Contains("DHCP enabled", stringComparison)))
                {
                    
                    // The value is read three pieces after the label; a piece containing "Yes"
                    // sets true and any other sets false.
                    int dhcpValueIndex = output_split_int + 3;
                    if (split_output[dhcpValueIndex].Contains("Yes", stringComparison))
                    {
                        DHCPenabled = true;
                    }
                    else
                    {
                        DHCPenabled = false;
                    }
                }
                if(split_output[output_split_int].Contains("Loopback Pseudo-Interface", stringComparison))
                {
                    output_split_int++;
                    continue;
                }
                // Any piece with a dot counts, so whichever dotted piece comes last in the output
                // becomes LocalIPAddress.
                if (split_output[output_split_int].Contains(".", stringComparison))
                {
                    LocalIPAddress = split_output[output_split_int];
                }
                output_split_int++;
            }
            if (DHCPenabled == true)
            {
                System.Diagnostics.Debug.Write("true");
            }
            
            IPRange = LocalIPAddress.Split(LocalIPAddressStringSplit, StringSplitOptions.None);
            computersAddress = String.Concat(IPRange[0], ".", IPRange[1], ".", IPRange[2],".", IPRange[3]);
            netsh.WaitForExit();
        }
        /// <summary>
        /// Reports a match when IndexOf finds substring under the given comparison; a null
        /// substring or an undefined comparison value throws before the search, and a null str
        /// throws on the IndexOf call.
        /// </summary>
        public static bool Contains(this string str, string substring, StringComparison comp)
        {
            if (substring == null)
                throw new ArgumentNullException("substring",
                                                "substring cannot be null.");
            else if (!Enum.IsDefined(typeof(StringComparison), comp))
            {
                throw new ArgumentException("comp is not a member of StringComparison",
                                               "comp");
            }


            // IndexOf returns 0 for an empty substring, so an empty substring always counts as
            // found.
            return str.IndexOf(substring, comp) >= 0;
        }

        /// <summary>
        /// Pings hosts 1 through 253 on the network given by the first three parts of ipRange, one
        /// echo each with a 40 ms timeout; each process is started without waiting, so the pings
        /// overlap and the method returns before they finish.
        /// </summary>
        public static void pinger(string ipRange)
        {
            string[] LocalIPAddressStringSplit = { "." };
            string[] IPRange1 = CleanArgument(ipRange, false).Split(LocalIPAddressStringSplit, StringSplitOptions.None);
            System.Diagnostics.Debug.WriteLine("Pinger in: " + ipRange);

            for (int i = 1; i < 254; i++) //Start at 1, below is at 254, as 255's are a no-no
            {
                // Progress runs from 2/254 to 254/254; at i = 1 Percentage is about 0.79 and "0#"
                // formats it as "01", and the last pass gives "100".
                double fraction = (i + 1) / 254.0;
                Percentage = fraction * 100;
                progressFraction = fraction;

                string result = Percentage.ToString("0#");
                if (lastPercent != result)
                {
                    lastPercent = result;
                }
                Process ping = new Process();
                ping.StartInfo.UseShellExecute = false;
                ping.StartInfo.RedirectStandardOutput = true;
                ping.StartInfo.FileName = "ping.exe";
                ping.StartInfo.CreateNoWindow = true;
                ping.StartInfo.Arguments = IPRange1[0] + "." + IPRange1[1] + "." + IPRange1[2] + "." + i + " -n 1 -w 40";
                ping.Start();
            }
        }

        private static void cURLer(string theIP)
        {
            Process curl = new Process();
            curl.StartInfo.UseShellExecute = false;
            curl.StartInfo.RedirectStandardOutput = true;
            curl.StartInfo.FileName = "curl.exe";
            curl.StartInfo.CreateNoWindow = true;
            // Sends fixed credentials and a fixed settings path to the given host, with the host
            // cleaned of quotes, backslashes and whitespace.
            curl.StartInfo.Arguments = @"-u admin:admin http://" + CleanArgument(theIP, false) + "/form/SetMdScopeCfg?MDEnable=1,Sensitivity=75";
            curl.Start();
            string output = curl.StandardOutput.ReadToEnd();
            // A reply containing "<html>" is taken as a failed request; any other output is
            // printed as is.
            if (output.Contains("<html>"))
            {
                Console.WriteLine("HTTP Post failed, camera was disconnected to early.");
            }
            else
            {
                Console.WriteLine(output);
            }
        }
        public static void ShowInterfaceSummary()
        {
            // Both lists are emptied and their spare capacity released before being refilled.
            returnedIP.Clear();
            returnedIP.TrimExcess();
            returnedName.Clear();
            returnedName.TrimExcess();
            int adapterint = 0;
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            // adapterName grows to hold one slot for each adapter, however many there are.
            Array.Resize(ref adapterName, Math.Max(adapterName.Length, adapters.Length));
            foreach (NetworkInterface adapter in adapters)
            {
                // Only Wi-Fi and Ethernet adapters are read, and from them only IPv4 addresses
                // outside the 169.254 link-local range.
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 || adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                {
                    foreach (UnicastIPAddressInformation ip in adapter.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            if (!ip.Address.ToString().Contains("169.254."))
                            {
                                returnedIP.Add(ip.Address.ToString());
                                returnedName.Add(adapter.Name);
                                // The slot index advances per adapter, so an adapter with no
                                // usable address leaves its slot unchanged and one with two
                                // addresses writes its name into the same slot twice.
                                adapterName[adapterint] = adapter.Name;
                                Debug.WriteLine("Name:" + adapter.Name);
                                System.Diagnostics.Debug.WriteLine(ip.Address.ToString());
                            }
                        }
                    }
                    // This counts adapters, not addresses.
                    adapterint++;
                }
            }
        }
    }
}
