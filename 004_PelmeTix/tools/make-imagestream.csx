// Writes src/PelmeTix/ProceduresForm.resx: the ImageListStreamer "m_ButtonImages.ImageStream" that
// ProceduresForm loads, six blank 16x16 placeholders (plus16/24/32, minus16/24/32) in the ImageList
// stream format. Mono cannot serialize an ImageListStreamer itself, so the stream is built here.
// Run: csharp -r:System.Drawing -r:System.Windows.Forms make-imagestream.csx > ../src/PelmeTix/ProceduresForm.resx
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

[Serializable]
class ImageStreamData : ISerializable
{
	public byte[] Data;
	public void GetObjectData(SerializationInfo info, StreamingContext context)
	{
		info.SetType(typeof(System.Windows.Forms.ImageListStreamer));
		info.AddValue("Data", Data, typeof(byte[]));
	}
}

int count = 6, size = 16;
var raw = new MemoryStream();
var writer = new BinaryWriter(raw);
writer.Write(new byte[] { (byte)'I', (byte)'L', 3, 0 });
writer.Write((ushort)count); writer.Write((ushort)count); writer.Write((ushort)4);
writer.Write((ushort)size); writer.Write((ushort)size);
writer.Write(0xFFFFFFFF); writer.Write((ushort)0x1009);
for (int i = 0; i < 4; i++) writer.Write((short)-1);
using (var strip = new Bitmap(4 * size, (count + 3) / 4 * size)) strip.Save(raw, ImageFormat.Bmp);
using (var mask = new Bitmap(4 * size, (count + 3) / 4 * size, PixelFormat.Format1bppIndexed)) mask.Save(raw, ImageFormat.Bmp);
byte[] bytes = raw.ToArray();
// "MSFt" then the stream as (count, byte) runs
var rle = new MemoryStream();
rle.Write(new byte[] { (byte)'M', (byte)'S', (byte)'F', (byte)'t' }, 0, 4);
for (int i = 0; i < bytes.Length; )
{
	int run = 1;
	while (run < 255 && i + run < bytes.Length && bytes[i + run] == bytes[i]) run++;
	rle.WriteByte((byte)run); rle.WriteByte(bytes[i]);
	i += run;
}
var payload = new MemoryStream();
new BinaryFormatter().Serialize(payload, new ImageStreamData { Data = rle.ToArray() });
Console.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<root>");
Console.WriteLine("  <resheader name=\"resmimetype\"><value>text/microsoft-resx</value></resheader>");
Console.WriteLine("  <resheader name=\"version\"><value>2.0</value></resheader>");
Console.WriteLine("  <resheader name=\"reader\"><value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>");
Console.WriteLine("  <resheader name=\"writer\"><value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value></resheader>");
Console.WriteLine("  <data name=\"m_ButtonImages.ImageStream\" mimetype=\"application/x-microsoft.net.object.binary.base64\">");
Console.WriteLine("    <value>" + Convert.ToBase64String(payload.ToArray()) + "</value>");
Console.WriteLine("  </data>\n</root>");
