using System;
using System.IO;

public static class Program {

	public static void Main() {
		ProtobufSerializer model = new ProtobufSerializer();

		// The model knows the Proto types of its table, nested ones too, and nothing else.
		Console.WriteLine("IsDefined(Proto.C2SLogin): " + model.IsDefined(typeof(Proto.C2SLogin)));
		Console.WriteLine("IsDefined(Proto.C2SLogin.SexType): " + model.IsDefined(typeof(Proto.C2SLogin.SexType)));
		Console.WriteLine("IsDefined(System.String): " + model.IsDefined(typeof(string)));

		// An enumeration value is written as field 1 holding its number, and read back.
		MemoryStream stream = new MemoryStream();
		model.Serialize(stream, (Proto.C2SLogin.SexType)2);
		Console.WriteLine("SexType 2 as bytes: " + BitConverter.ToString(stream.ToArray()));
		stream.Position = 0;
		object value = model.Deserialize(stream, null, typeof(Proto.C2SLogin.SexType));
		Console.WriteLine("read back: " + value + " as " + value.GetType());

		// A message skips the fields it does not declare: here field 1, varint 150.
		object message = model.Deserialize(new MemoryStream(new byte[] { 0x08, 0x96, 0x01 }), null, typeof(Proto.S2CLogin));
		Console.WriteLine("message read as: " + message.GetType());
	}
}
