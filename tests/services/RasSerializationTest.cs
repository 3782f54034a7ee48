// RAS messages written and read back through the WireOb (wire object) and URL-encoding serializers.
using System.Collections;
using System.Globalization;
using BusinessObjects.Enterprise.Ras21.Messages;
using BusinessObjects.Enterprise.Ras21.Serialization;
using BusinessObjects.Enterprise.Ras21.Serialization.Oburl;
using BusinessObjects.Enterprise.Ras21.Serialization.WireOb;
using NUnit.Framework;

namespace BusinessObjects.Enterprise.Ras21.Test
{
	[TestFixture]
	public class RasSerializationTest
	{
		/// <summary>
		/// Each factory makes both the serializer and the deserializer of one format and passes
		/// itself to them; Write casts its argument to both interfaces, so any factory given to it
		/// must implement both.
		/// </summary>
		private class WireObFactory : IServerSerializerFactory, IServerDeserializerFactory
		{
			public IServerSerializer createSerializer() { return new WireObServerSerializer(this); }
			public IServerDeserializer createDeserializer() { return new WireObServerDeserializer(this); }
		}

		private class URLFactory : IServerSerializerFactory, IServerDeserializerFactory
		{
			public IServerSerializer createSerializer() { return new URLServerSerializer(this); }
			public IServerDeserializer createDeserializer() { return new URLServerDeserializer(this); }
		}

		// What the server sends back for a "save as": cookie, flags and the new document's id.
		private class SaveAsReply : IServerSerializable
		{
			/// <summary>
			/// Writes object name "RS", cookie "cookie-9" under "C", false under "S", true under
			/// "A" and a document id under "D", which Result.deserialize then reads; deserialize
			/// stays empty because the test only writes this message.
			/// </summary>
			public void serialize(IServerSerializer s)
			{
				s.ObjectName = "RS";
				s.setString("C", "cookie-9");
				s.setBoolean("S", false);
				s.setBoolean("A", true);
				s.setObject("D", new GetConnection.DocumentId(GetConnection.DocumentId.TYPE_CUID, "AbcCuid"));
			}
			public void deserialize(IServerDeserializer d, CultureInfo locale) { }
		}

		/// <summary>
		/// The message serializes itself, and the resulting string goes into a fresh deserializer
		/// of the same format, read with the invariant culture; the caller reads the returned
		/// deserializer as the other side would.
		/// </summary>
		private static IServerDeserializer Write(object factory, IServerSerializable message)
		{
			IServerSerializer serializer = ((IServerSerializerFactory)factory).createSerializer();
			message.serialize(serializer);
			IServerDeserializer deserializer = ((IServerDeserializerFactory)factory).createDeserializer();
			deserializer.initFromSerializedString(serializer.SerializedString, CultureInfo.InvariantCulture);
			return deserializer;
		}

		private static IDictionary Configuration()
		{
			IDictionary config = new Hashtable();
			config["NUM_OF_RETRIES"] = 3;
			config["SERVICE_NO_RETRIES"] = true;
			// The string holds &, =, % and ?, characters that URL encoding must escape, next to an
			// int and a bool, so both formats have to carry mixed values intact.
			config["DP_GROUP"] = "east & west = 50% ?";
			return config;
		}

		private static void AssertConfigurationRoundTrip(object factory)
		{
			// Starts from an empty table, so every entry seen afterwards came through the
			// serialized string; the count of 3 shows that none was added or lost.
			ConnectionConfiguration read = new ConnectionConfiguration(new Hashtable());
			read.deserialize(Write(factory, new ConnectionConfiguration(Configuration())), CultureInfo.InvariantCulture);
			IDictionary config = read.getConfiguration();
			Assert.AreEqual(3, config.Count);
			Assert.AreEqual(3, config["NUM_OF_RETRIES"]);
			Assert.AreEqual(true, config["SERVICE_NO_RETRIES"]);
			Assert.AreEqual("east & west = 50% ?", config["DP_GROUP"]);
		}

		[Test]
		public void ConnectionConfigurationRoundTripsThroughWireOb()
		{
			AssertConfigurationRoundTrip(new WireObFactory());
		}

		[Test]
		public void ConnectionConfigurationRoundTripsThroughUrlEncoding()
		{
			AssertConfigurationRoundTrip(new URLFactory());
		}

		[Test]
		public void RequestIsReadBackByTheServerSide()
		{
			Request request = new Request();
			request.setCookie("cookie-1");
			// The asserts below read what Request writes: object name "RQ", the cookie under "C"
			// and the trace id as an integer under "RT".
			request.setReqTraceId(41);
			IServerDeserializer read = Write(new WireObFactory(), request);
			Assert.AreEqual("RQ", read.ObjectName);
			Assert.AreEqual("cookie-1", read.getString("C", null));
			Assert.AreEqual(41, read.getInteger("RT", null));
		}

		[Test]
		public void SaveAsResultCarriesTheNewDocumentId()
		{
			Result result = new Result();
			// Result reads the reply that SaveAsReply wrote, so these asserts check the field
			// names on both sides against each other.
			result.deserialize(Write(new WireObFactory(), new SaveAsReply()), CultureInfo.InvariantCulture);
			Assert.AreEqual("cookie-9", result.getCookie());
			Assert.IsTrue(result.getIsSaveAsRequest());
			Assert.IsNull(result.getError());
			Assert.AreEqual("3", result.getSaveAsDocumentId().getIdType());
			Assert.AreEqual("AbcCuid", result.getSaveAsDocumentId().getId());
		}

		[Test]
		public void WrongClassIdIsRefusedWithTheRasMessage()
		{
			Request request = new Request();
			request.setCookie("c");
			IServerDeserializer read = Write(new WireObFactory(), request);
			// A stream whose object name is "RQ" is refused by GetConnection; the exception
			// carries "RASLIB5013" as its RootCause and names the wrong object in its message.
			SerializationException e = Assert.Throws<SerializationException>(() =>
				new GetConnection().deserialize(read, CultureInfo.InvariantCulture));
			Assert.AreEqual("RASLIB5013", e.RootCause);
			Assert.AreEqual("Invalid argument: RQ", e.Message);
		}
	}
}
