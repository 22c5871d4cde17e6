/*
 * Sends Data in one write to serial port COM plus Number, so 3 gives COM3, at 9600 baud with 8
 * data bits, no parity and one stop bit. Each Send opens and closes the port, so Open throws if
 * another holder has it.
 */
using System.IO.Ports;

namespace Market.Lib.Forms.Devices
{
    public class SerialDirect
    {
        public int Number { get; set; }
        public string Data { get; set; }
        
        public SerialDirect(int number)
        {
            this.Number = number;
            this.Data = "";
        }

        public void Send()
        {
            SerialPort port = new SerialPort();
            port.PortName = "COM" + Number;
            port.BaudRate = 9600;
            port.Parity = Parity.None;
            port.DataBits = 8;
            port.StopBits = StopBits.One;
            port.Handshake = Handshake.None;
            port.ReadTimeout = 500;
            port.WriteTimeout = 500;
            port.Open();
            try
            {
                port.Write(Data);
            }
            finally
            {
                port.Close();
            }
        }
    }
}
