// Stand-in for XNA 3.1's Microsoft.Xna.Framework.Net.PacketReader (LIVE network packets),
// which MonoGame does not have; it reads the values a BinaryReader reads.
using System.IO;

namespace Microsoft.Xna.Framework.Net
{
    public class PacketReader : BinaryReader
    {
        public PacketReader(Stream input) : base(input) { }
    }
}
