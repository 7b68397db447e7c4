// Stand-in for the vendor's licence server (CALBEVIK_YUN.YUN_YAN_ZHENG posts to it).
// It listens on this machine only and refuses every verification.
// Usage: mono LicenceServer.exe http://localhost:18088/
using System;
using System.IO;
using System.Net;
using System.Text;

class LicenceServer
{
    static void Main(string[] args)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://localhost:18088/");
        listener.Start();
        Console.WriteLine("licence stand-in listening: " + string.Join(" ", listener.Prefixes));
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                reader.ReadToEnd();
            }
            byte[] reply = Encoding.UTF8.GetBytes("{\"state\":false,\"msg\":\"接口验证失败！\",\"result\":null}");
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
        }
    }
}
