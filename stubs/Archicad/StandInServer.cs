// Stand-in for the BIM application: the HTTP side, the request envelopes and what tests call in-process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ArchicadStandIn
{
	/// <summary>
	/// Serves the plug-in's commands by HTTP POST on 127.0.0.1 from an in-memory model. Every piece of the model is a
	/// JObject/JArray under <see cref="Model"/>; lock on Model while touching it from outside.
	/// </summary>
	public sealed partial class StandInServer : IDisposable
	{
		public const int DefaultPort = 19723;
		public const int DefaultVersion = 27;

		readonly TcpListener mListener;
		readonly List<TcpClient> mClients = new List<TcpClient>();
		readonly Queue<JObject> mEvents = new Queue<JObject>();
		readonly List<string> mServed = new List<string>();

		public StandInServer(int port = DefaultPort, int version = DefaultVersion)
		{
			Port = port;
			Version = version;
			Model = CreateModel();
			mListener = new TcpListener(IPAddress.Loopback, port);
		}

		public int Port { get; }

		/// <summary>The major version GetProductInfo reports; the plug-in connects only when it equals its own.</summary>
		public int Version { get; }

		public JObject Model { get; }

		/// <summary>Where the one line per served command goes.</summary>
		public TextWriter Log { get; set; } = Console.Out;

		/// <summary>The names of the commands served so far, in order.</summary>
		public IList<string> Served { get { lock (mServed) return mServed.ToList(); } }

		public void Start()
		{
			mListener.Start();
			new Thread(Listen) { IsBackground = true }.Start();
		}

		/// <summary>Stops listening and drops the open connections.</summary>
		public void Stop()
		{
			mListener.Stop();
			lock (mClients)
				foreach (TcpClient client in mClients)
					client.Close();
		}

		public void Dispose() => Stop();

		/// <summary>Copies of the stored elements.</summary>
		public IList<JObject> GetElements()
		{
			lock (Model)
				return ElementStore.Properties().Select(p => (JObject)p.Value.DeepClone()).ToList();
		}

		/// <summary>Queues an event for GetChanges, e.g. {"Type":2} to ask for a sync.</summary>
		public void Enqueue(JObject change)
		{
			lock (Model)
				mEvents.Enqueue(change);
		}

		/// <summary>A change made in the application: replaces the element (null deletes it) and queues ElementChanged.</summary>
		public void ChangeElement(Guid guid, JObject element)
		{
			lock (Model)
			{
				string key = guid.ToString();
				if (element == null)
					ElementStore.Remove(key);
				else
				{
					var stored = (JObject)element.DeepClone();
					stored["Guid"] = key;
					ElementStore[key] = stored;
				}
				mEvents.Enqueue(new JObject { ["Type"] = 12, ["Guid"] = key });
			}
		}

		/// <summary>An attribute created in the application: stored in the type's root folder, AttributesChanged queued.</summary>
		public string AddAttribute(string typeName, string name, JObject fields)
		{
			lock (Model)
			{
				string id = AddAttribute(Model, typeName, name, fields);
				mEvents.Enqueue(new JObject
				{
					["Type"] = 4,
					["notificationArgs"] = new JObject { ["notificationType"] = 0, ["typeName"] = typeName, ["attributeIds"] = new JArray(IdOf("attributeId", id)) },
				});
				return id;
			}
		}

		void Listen()
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = mListener.AcceptTcpClient();
				}
				catch (Exception)
				{
					return;
				}
				lock (mClients)
					mClients.Add(client);
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}

		/// <summary>HTTP/1.1 on one connection: request after request (keep-alive), answering Expect: 100-continue.</summary>
		void Serve(TcpClient client)
		{
			try
			{
				NetworkStream output = client.GetStream();
				var input = new BufferedStream(output);
				for (string requestLine; !string.IsNullOrEmpty(requestLine = ReadLine(input));)
				{
					var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					for (string line; !string.IsNullOrEmpty(line = ReadLine(input));)
						if (line.IndexOf(':') is int colon && colon > 0)
							headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
					if (headers.TryGetValue("Expect", out string expect) && expect.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
						Write(output, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
					byte[] body = headers.TryGetValue("Transfer-Encoding", out string encoding) && encoding.IndexOf("chunked", StringComparison.OrdinalIgnoreCase) >= 0
						? ReadChunked(input)
						: Read(input, headers.TryGetValue("Content-Length", out string length) ? int.Parse(length) : 0);
					byte[] reply = new UTF8Encoding(false).GetBytes(Handle(Encoding.UTF8.GetString(body).TrimStart('\uFEFF')));
					bool close = requestLine.EndsWith("HTTP/1.0", StringComparison.Ordinal) || headers.TryGetValue("Connection", out string connection) && connection.Equals("close", StringComparison.OrdinalIgnoreCase);
					Write(output, Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: " + reply.Length + (close ? "\r\nConnection: close" : "") + "\r\n\r\n"));
					Write(output, reply);
					if (close)
						break;
				}
			}
			catch (Exception)
			{
			}
			lock (mClients)
				mClients.Remove(client);
			client.Close();
		}

		static string ReadLine(Stream input)
		{
			var line = new StringBuilder();
			for (int b; (b = input.ReadByte()) >= 0 && b != '\n';)
				if (b != '\r')
					line.Append((char)b);
			return line.ToString();
		}

		static byte[] Read(Stream input, int count)
		{
			var bytes = new byte[count];
			for (int read = 0, n; read < count; read += n)
				if ((n = input.Read(bytes, read, count - read)) == 0)
					throw new EndOfStreamException();
			return bytes;
		}

		static byte[] ReadChunked(Stream input)
		{
			var body = new MemoryStream();
			for (int size; (size = Convert.ToInt32(ReadLine(input).Split(';')[0].Trim(), 16)) > 0; ReadLine(input))
				body.Write(Read(input, size), 0, size);
			while (!string.IsNullOrEmpty(ReadLine(input)))
			{
			}
			return body.ToArray();
		}

		static void Write(Stream output, byte[] bytes) => output.Write(bytes, 0, bytes.Length);

		/// <summary>
		/// Three kinds of request arrive: {"command":"API.X","parameters":{..}}; an add-on command
		/// {"command":N,"parameters":{"addOnCommandParameters":{..}}}, N being e.g. AC_JSON_Cmd_CreateElements; and bare
		/// bodies without a command (empty, or one object told apart by its fields).
		/// </summary>
		string Handle(string body)
		{
			string name = "(unreadable request)";
			JObject reply;
			string outcome = "ok";
			try
			{
				JObject request = string.IsNullOrWhiteSpace(body) ? null : Parse(body);
				string command = (string)request?.GetValue("command", StringComparison.OrdinalIgnoreCase);
				var parameters = request?.GetValue("parameters", StringComparison.OrdinalIgnoreCase) as JObject;
				lock (Model)
				{
					if (command == null)
					{
						name = BareName(request);
						reply = Bare(name, request);
					}
					else if (command.StartsWith("API.", StringComparison.Ordinal))
					{
						name = command;
						reply = Succeeded(Api(name, parameters ?? new JObject()));
					}
					else
					{
						name = command;
						reply = Succeeded(new JObject { ["addOnCommandResponse"] = AddOn(name, parameters?["addOnCommandParameters"] as JObject) });
					}
				}
			}
			catch (Exception e)
			{
				outcome = "failed: " + e.Message;
				reply = new JObject { ["succeeded"] = false, ["error"] = ErrorOf(e is StandInError ? e.Message : "Bad request for " + name + ": " + e.Message) };
			}
			lock (mServed)
			{
				mServed.Add(name);
				Log?.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + name + " " + outcome);
			}
			return reply.ToString(Formatting.None);
		}

		static JObject Parse(string body)
		{
			using (var reader = new JsonTextReader(new StringReader(body)) { DateParseHandling = DateParseHandling.None })
				return JObject.Load(reader);
		}

		static JObject Succeeded(JObject result) => new JObject { ["succeeded"] = true, ["result"] = result };

		static JObject ErrorOf(string message) => new JObject { ["code"] = 4000, ["message"] = message };

		static JObject Wrap(string key, JToken value) => new JObject(new JProperty(key, value));

		/// <summary>An id the way the plug-in writes it, e.g. {"attributeId":{"guid":G}}.</summary>
		static JObject IdOf(string key, string guid) => Wrap(key, Wrap("guid", guid));

		static string Key(JToken guid) => Guid.Parse((string)guid).ToString();

		/// <summary>The guid of a wrapped id, or of a stored object holding its id under the same key.</summary>
		static string Unwrap(JToken wrapped, string key) => Key(wrapped[key]["guid"]);

		static JObject ById(IEnumerable<JToken> items, string key, string guid) => items.OfType<JObject>().FirstOrDefault(o => Unwrap(o, key) == guid);

		static JObject Without(JToken source, params string[] keys)
		{
			var copy = (JObject)source.DeepClone();
			foreach (string key in keys)
				copy.Remove(key);
			return copy;
		}

		static IEnumerable<JObject> Flatten(JObject node, string children) =>
			new[] { node }.Concat(node[children].OfType<JObject>().SelectMany(child => Flatten(child, children)));

		sealed class StandInError : Exception
		{
			public StandInError(string message) : base(message)
			{
			}
		}
	}
}
