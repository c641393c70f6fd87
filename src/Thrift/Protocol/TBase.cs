/*
 * The contract each struct here implements, letting Call write arguments and read results without
 * knowing their types.
 */
namespace Thrift.Protocol
{
    public interface TBase
    {
        void Read(TProtocol iprot);

        void Write(TProtocol oprot);
    }
}
