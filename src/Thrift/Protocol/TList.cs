/*
 * Header of a list: the element type and the count, which TBinaryProtocol writes as one byte and
 * then an i32.
 */
namespace Thrift.Protocol
{
    public struct TList
    {
        public TList(TType elementType, int count)
        {
            ElementType = elementType;
            Count = count;
        }

        public TType ElementType { get; set; }

        public int Count { get; set; }
    }
}
