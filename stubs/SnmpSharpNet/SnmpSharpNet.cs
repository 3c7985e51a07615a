// Stand-in for the SnmpSharpNet library, which is not served by any registry: the members that
// FMain.ThreadProc calls, decoding SNMP v1 trap and v2c packets from their BER bytes.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace SnmpSharpNet
{
    public enum SnmpVersion { Ver1 = 0 }

    /// <summary>
    /// The PDU's BER tag.
    /// </summary>
    public enum PduType : byte { V2Trap = 0xA7 }

    /// <summary>
    /// An object identifier; ToString gives the dotted form.
    /// </summary>
    public class Oid
    {
        public uint[] ids;
        public override string ToString() { return string.Join(".", ids); }
    }

    /// <summary>
    /// A variable binding. Value is an int (INTEGER), uint (Counter32, Gauge32, TimeTicks), ulong
    /// (Counter64), string (OCTET STRING), Oid, IPAddress or null (NULL and the exceptions).
    /// </summary>
    public class Vb
    {
        public Oid Oid;
        public object Value;
    }

    public class Pdu
    {
        public PduType Type;
        public uint TimeStamp;
        public List<Vb> VbList = new List<Vb>();
    }

    /// <summary>
    /// Reads BER tag-length-value items from a buffer.
    /// </summary>
    class BerReader
    {
        readonly byte[] buf;
        public int pos;
        public BerReader(byte[] buf, int pos) { this.buf = buf; this.pos = pos; }

        /// <summary>
        /// Reads a tag and its length; pos is left on the first byte of the contents.
        /// </summary>
        public byte Header(out int len)
        {
            byte tag = buf[pos++];
            len = buf[pos++];
            if ((len & 0x80) != 0)
            {
                int n = len & 0x7F;
                len = 0;
                while (n-- > 0) len = (len << 8) | buf[pos++];
            }
            if (pos + len > buf.Length) throw new FormatException("BER length past the end of the packet");
            return tag;
        }

        public byte Expect(byte tag, out int len)
        {
            byte got = Header(out len);
            if (got != tag) throw new FormatException("BER tag 0x" + got.ToString("X2") + " where 0x" + tag.ToString("X2") + " was expected");
            return got;
        }

        public long Integer(int len, bool signed)
        {
            long v = (signed && len > 0 && (buf[pos] & 0x80) != 0) ? -1 : 0;
            for (int i = 0; i < len; i++) v = (v << 8) | buf[pos++];
            return v;
        }

        public int ReadInt() { Expect(0x02, out int len); return (int)Integer(len, true); }

        public string Octets(int len) { string s = Encoding.UTF8.GetString(buf, pos, len); pos += len; return s; }

        public Oid ObjectId(int len)
        {
            List<uint> ids = new List<uint>();
            int end = pos + len;
            while (pos < end)
            {
                uint sub = 0;
                byte b;
                do { b = buf[pos++]; sub = (sub << 7) | (uint)(b & 0x7F); } while ((b & 0x80) != 0 && pos < end);
                if (ids.Count == 0)
                {
                    uint first = Math.Min(sub / 40, 2);
                    ids.Add(first);
                    ids.Add(sub - first * 40);
                }
                else ids.Add(sub);
            }
            return new Oid { ids = ids.ToArray() };
        }

        public object Value()
        {
            byte tag = Header(out int len);
            switch (tag)
            {
                case 0x02: return (int)Integer(len, true);
                case 0x04: return Octets(len);
                case 0x06: return ObjectId(len);
                case 0x40: { byte[] a = new byte[len]; Array.Copy(buf, pos, a, 0, len); pos += len; return new IPAddress(a); }
                case 0x41: case 0x42: case 0x43: return (uint)Integer(len, false);
                case 0x46: return (ulong)Integer(len, false);
                default: pos += len; return null;
            }
        }

        public List<Vb> VarBinds()
        {
            List<Vb> list = new List<Vb>();
            Expect(0x30, out int len);
            int end = pos + len;
            while (pos < end)
            {
                Expect(0x30, out int _);
                Expect(0x06, out int olen);
                Vb vb = new Vb { Oid = ObjectId(olen) };
                vb.Value = Value();
                list.Add(vb);
            }
            return list;
        }
    }

    public abstract class SnmpPacket
    {
        public string Community;
        public Pdu Pdu = new Pdu();

        /// <summary>
        /// The version field of the message: 0 for v1, 1 for v2c, 3 for v3.
        /// </summary>
        public static int GetProtocolVersion(byte[] buffer, int length)
        {
            BerReader r = new BerReader(buffer, 0);
            r.Expect(0x30, out int _);
            return r.ReadInt();
        }

        /// <summary>
        /// Decodes the message header, then the PDU through DecodePdu.
        /// </summary>
        public void decode(byte[] buffer, int length)
        {
            byte[] buf = new byte[length];
            Array.Copy(buffer, buf, length);
            BerReader r = new BerReader(buf, 0);
            r.Expect(0x30, out int _);
            r.ReadInt(); // version
            r.Expect(0x04, out int clen);
            Community = r.Octets(clen);
            Pdu.Type = (PduType)r.Header(out int _);
            DecodePdu(r);
        }

        internal abstract void DecodePdu(BerReader r);
    }

    /// <summary>
    /// An SNMPv1 Trap-PDU: enterprise, agent address, generic and specific trap, time-stamp,
    /// variable bindings.
    /// </summary>
    public class SnmpV1TrapPacket : SnmpPacket
    {
        internal override void DecodePdu(BerReader r)
        {
            r.Value(); // enterprise
            r.Value(); // agent address
            r.ReadInt(); // generic trap
            r.ReadInt(); // specific trap
            Pdu.TimeStamp = (uint)r.Value();
            Pdu.VbList = r.VarBinds();
        }
    }

    /// <summary>
    /// An SNMPv2c message: request id, error status and index, variable bindings.
    /// </summary>
    public class SnmpV2Packet : SnmpPacket
    {
        internal override void DecodePdu(BerReader r)
        {
            r.ReadInt(); // request id
            r.ReadInt(); // error status
            r.ReadInt(); // error index
            Pdu.VbList = r.VarBinds();
        }
    }
}
