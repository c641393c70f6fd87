/*
 * Holds a set header: the element type and the count that Skip loops over.
 */
namespace Thrift.Protocol
{
    public struct TSet
    {
        public TSet(TType elementType, int count)
        {
            ElementType = elementType;
            Count = count;
        }

        public TType ElementType { get; set; }

        public int Count { get; set; }
    }
}
