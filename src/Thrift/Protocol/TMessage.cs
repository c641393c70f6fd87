/*
 * Envelope header for one call or reply: method name, message type and sequence id. Client.Call
 * sets the sequence id to 0.
 */
namespace Thrift.Protocol
{
    public struct TMessage
    {
        public TMessage(string name, TMessageType type, int seqid)
        {
            Name = name;
            Type = type;
            SeqID = seqid;
        }

        public string Name { get; set; }

        public TMessageType Type { get; set; }

        public int SeqID { get; set; }
    }
}
