// Stand-in for the station's server on 127.0.0.1:8090, with its data in memory: the SOAP web
// service ws/proxy.asmx, the billboard page ws/img/cartelera.aspx and its images ws/img/N.jpg
// (from the img folder), and the radio stream, which starts after STREAM_DELAY seconds when that
// is set in the environment. It prints each call it serves, and each client that leaves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace Server
{
	static class Program
	{
		static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		static readonly XNamespace Tempuri = "http://tempuri.org/";
		static readonly string Images = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img");
		static readonly Dictionary<string, string[]> users = new Dictionary<string, string[]>();
		static readonly List<string> messages = new List<string>();
		static readonly List<string> errors = new List<string>();
		static int sessions;
		static readonly int streamDelay = int.Parse(Environment.GetEnvironmentVariable("STREAM_DELAY") ?? "0");

		static void Main()
		{
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:8090/");
			listener.Start();
			Console.WriteLine("listening on 127.0.0.1:8090");
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				new Thread(() => Serve(context)).Start();
			}
		}

		static void Serve(HttpListenerContext context)
		{
			string path = context.Request.Url.AbsolutePath;
			string image = Path.Combine(Images, Path.GetFileName(path));
			Console.WriteLine(context.Request.HttpMethod + " " + path);
			try
			{
				if (path == "/ws/proxy.asmx")
					Send(context, "text/xml; charset=utf-8", Call(XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First()));
				else if (path == "/ws/img/cartelera.aspx")
					Send(context, "text/plain", Directory.GetFiles(Images, "*.jpg").Length.ToString());
				else if (path.StartsWith("/ws/img/") && path.EndsWith(".jpg") && File.Exists(image))
					Send(context, "image/jpeg", File.ReadAllBytes(image));
				else if (path == "/radio")
					Stream(context.Response);
				else
					context.Response.StatusCode = 404;
				context.Response.Close();
			}
			catch (Exception)
			{
				Console.WriteLine("left " + path);
			}
		}

		static string Call(XElement call)
		{
			// The method is read from the body's first element and the SOAPAction header is never
			// read. An unknown method gets an empty ...Response element, whereas an ASMX service
			// routes by SOAPAction and answers an unknown action with a SOAP fault.
			string method = call.Name.LocalName;
			Func<string, string> arg = name => (string)call.Element(Tempuri + name) ?? "";
			string result = null;
			lock (users)
			{
				if (method == "RunSession")
					result = (++sessions).ToString();
				else if (method == "GetName")
					result = users.ContainsKey(arg("id")) ? users[arg("id")][0] : "";
				else if (method == "SignUp")
					users[arg("id")] = new[] { arg("name"), arg("email") };
				else if (method == "SendMessenger")
				{
					messages.Add(arg("msg"));
					result = "Mensaje " + messages.Count + " recibido";
				}
				else if (method == "ErrorSession")
					errors.Add(arg("id") + " " + arg("sessionid"));
			}
			Console.WriteLine(method + "(" + string.Join(", ", call.Elements().Select(value => value.Value)) + ") -> " + result);
			var response = new XElement(Tempuri + method + "Response");
			if (result != null)
				response.Add(new XElement(Tempuri + method + "Result", result));
			return new XElement(Soap + "Envelope", new XElement(Soap + "Body", response)).ToString();
		}

		static void Send(HttpListenerContext context, string type, object body)
		{
			byte[] bytes = body as byte[] ?? Encoding.UTF8.GetBytes((string)body);
			context.Response.ContentType = type;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
		}

		// A WAV header of endless length, then a 400 Hz tone in 8 kHz 8-bit mono, 0.1 s at a time,
		// until the client closes.
		static void Stream(HttpListenerResponse response)
		{
			Thread.Sleep(streamDelay * 1000);
			response.ContentType = "audio/wav";
			response.SendChunked = true;
			var writer = new BinaryWriter(response.OutputStream);
			writer.Write(Encoding.ASCII.GetBytes("RIFF"));
			writer.Write(-1);
			writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
			writer.Write(16);
			writer.Write((short)1);
			writer.Write((short)1);
			writer.Write(8000);
			writer.Write(8000);
			writer.Write((short)1);
			writer.Write((short)8);
			writer.Write(Encoding.ASCII.GetBytes("data"));
			writer.Write(-1);
			byte[] tone = Enumerable.Range(0, 800).Select(i => (byte)(128 + 100 * Math.Sin(Math.PI * i / 10))).ToArray();
			while (true)
			{
				writer.Write(tone);
				writer.Flush();
				Thread.Sleep(100);
			}
		}
	}
}
