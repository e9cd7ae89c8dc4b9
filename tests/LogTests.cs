/*
 * Points the log at a UDP socket on a loopback port the system picks, in release mode, and checks
 * that a printed line arrives as one Shift_JIS datagram ending in CRLF.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using solnoria;
using Xunit;

public class LogTests
{
    [Fact]
    public void Each_line_goes_to_the_log_server_as_one_datagram_and_debug_lines_only_in_debug_mode()
    {
        using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        {
            udp.Client.ReceiveTimeout = 5000;
            IPEndPoint from = null;
            clsLog.CreateLog("127.0.0.1", ((IPEndPoint)udp.Client.LocalEndPoint).Port, clsLog.ReleaseMode);

            clsLog.Print("計測開始");
            string line = Encoding.GetEncoding("shift_jis").GetString(udp.Receive(ref from));
            Assert.Contains("]計測開始 [", line);
            Assert.EndsWith("\r\n", line);

            clsLog.DBPrint("debug", clsLog.DebugMode);
            clsLog.DBPrint("error", clsLog.ErrorMode);
            // The debug line is not sent in release mode, so the next datagram must be the error
            // line.
            Assert.Contains("]error", Encoding.GetEncoding("shift_jis").GetString(udp.Receive(ref from)));
        }
    }
}
