using System;
using System.IO;
using System.Net;
using System.Net.Sockets;


namespace Bascula
{
    class Program
    {
        static void Main(string[] args)
        {
            TcpClient client = new TcpClient();
            IPEndPoint ip = new IPEndPoint(IPAddress.Parse(Environment.GetCommandLineArgs()[1]), (Int32.Parse("1024")));
            
            try
            {
                client.Connect(ip);

                if (client.Connected)
                {
                    StreamReader reader = new StreamReader(client.GetStream());

                    StreamWriter writer = new StreamWriter(client.GetStream());
                    writer.AutoFlush = true;
                    String data = reader.ReadLine().ToString();

                    if (writer != null)
                    {
                        StreamWriter sw = new StreamWriter("peso.txt");
                        sw.WriteLine(data);
                        sw.Close();
                    }
                }
            }
            catch(Exception o)
            {
                Console.WriteLine(o.ToString());
                Console.ReadLine();
            }
        }
    }
}
