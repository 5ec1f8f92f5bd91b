using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using System.Xml;
using WriteSysUtil;

namespace WriteSysService
{
    /// <summary>
    /// The service's console host: serves IWriteSysService with BasicHttpBinding at the address the client
    /// computes with WriteWcf.GetWcfPath from the same ip setting.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            EfPostgres.Postgres.Install();
            EfPostgres.Postgres.CreateTables("name=WriteSysEntities");
            // "--tables": only make the model's tables (db/start.sh's hook), then stop.
            if (Array.IndexOf(args, "--tables") >= 0) return 0;
            string ip = ConfigurationManager.AppSettings["ip"] ?? "127.0.0.1";
            using (ServiceHost host = CreateHost(ip))
            {
                host.Open();
                Console.WriteLine("WriteSysService listening on " + host.BaseAddresses[0]);
                // Runs until stdin closes or Enter is pressed (or the process is stopped).
                if (Console.In.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        /// <summary>The host of the service on the address WriteWcf.GetWcfPath(ip, "WriteSysService") gives.</summary>
        public static ServiceHost CreateHost(string ip)
        {
            ServiceHost host = new ServiceHost(typeof(WriteSysService), new Uri(WriteWcf.GetWcfPath(ip, "WriteSysService")));
            host.AddServiceEndpoint(typeof(IWriteSysService), CreateBinding(), "");
            return host;
        }

        /// <summary>BasicHttpBinding as App.config sets it (the quotas the client's WcfManager raises on its side).</summary>
        public static BasicHttpBinding CreateBinding()
        {
            return new KeepCrBinding("BasicHttpBinding_IWriteSysService");
        }
    }

    /// <summary>
    /// BasicHttpBinding whose text messages keep '\r'. Mono's text encoder writes a text's "\r\n" as its
    /// NewLineChars ("\n" here), so what the host sent (POSTag's "\r\n\r\n", an essay's paragraphs) lost its '\r';
    /// this one writes '\r' as "&#xD;", as .NET's encoder does. The same messages as BasicHttpBinding's otherwise.
    /// </summary>
    public class KeepCrBinding : BasicHttpBinding
    {
        public KeepCrBinding(string configurationName) : base(configurationName) { }

        public override BindingElementCollection CreateBindingElements()
        {
            BindingElementCollection elements = base.CreateBindingElements();
            int i = elements.IndexOf(elements.Find<MessageEncodingBindingElement>());
            elements[i] = new KeepCrElement((MessageEncodingBindingElement)elements[i], TextEncoding);
            return elements;
        }

        class KeepCrElement : MessageEncodingBindingElement
        {
            private readonly MessageEncodingBindingElement inner;
            private readonly Encoding encoding;
            public KeepCrElement(MessageEncodingBindingElement inner, Encoding encoding) { this.inner = inner; this.encoding = encoding; }
            public override MessageVersion MessageVersion { get { return inner.MessageVersion; } set { inner.MessageVersion = value; } }
            public override BindingElement Clone() { return new KeepCrElement((MessageEncodingBindingElement)inner.Clone(), encoding); }
            public override T GetProperty<T>(BindingContext context) { return inner.GetProperty<T>(context); }
            public override MessageEncoderFactory CreateMessageEncoderFactory() { return new Factory(new KeepCrEncoder(inner.CreateMessageEncoderFactory().Encoder, encoding)); }
            // .NET's transport takes the encoder from the binding parameters (Mono's from the binding's elements).
            public override IChannelFactory<T> BuildChannelFactory<T>(BindingContext context) { context.BindingParameters.Add(this); return context.BuildInnerChannelFactory<T>(); }
            public override IChannelListener<T> BuildChannelListener<T>(BindingContext context) { context.BindingParameters.Add(this); return context.BuildInnerChannelListener<T>(); }
        }

        class Factory : MessageEncoderFactory
        {
            private readonly MessageEncoder encoder;
            public Factory(MessageEncoder encoder) { this.encoder = encoder; }
            public override MessageEncoder Encoder { get { return encoder; } }
            public override MessageVersion MessageVersion { get { return encoder.MessageVersion; } }
        }

        class KeepCrEncoder : MessageEncoder
        {
            private readonly MessageEncoder inner;
            private readonly Encoding encoding;
            public KeepCrEncoder(MessageEncoder inner, Encoding encoding) { this.inner = inner; this.encoding = encoding; }
            public override string ContentType { get { return inner.ContentType; } }
            public override string MediaType { get { return inner.MediaType; } }
            public override MessageVersion MessageVersion { get { return inner.MessageVersion; } }
            public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType) { return inner.ReadMessage(buffer, bufferManager, contentType); }
            public override Message ReadMessage(Stream stream, int maxSizeOfHeaders, string contentType) { return inner.ReadMessage(stream, maxSizeOfHeaders, contentType); }

            public override void WriteMessage(Message message, Stream stream)
            {
                using (XmlWriter w = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = encoding, CheckCharacters = false, NewLineHandling = NewLineHandling.Entitize }))
                    message.WriteMessage(XmlDictionaryWriter.CreateDictionaryWriter(w));
            }

            public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset)
            {
                MemoryStream stream = new MemoryStream();
                stream.SetLength(messageOffset);
                stream.Position = messageOffset;
                WriteMessage(message, stream);
                byte[] buffer = bufferManager.TakeBuffer((int)stream.Length);
                Array.Copy(stream.GetBuffer(), buffer, stream.Length);
                return new ArraySegment<byte>(buffer, messageOffset, (int)stream.Length - messageOffset);
            }
        }
    }
}
