/*
 * Graph edge contract: settable origin and target of type TNode, plus XML serialization through
 * IXmlSerializable.
 */
using System.Xml.Serialization;

namespace WbGraph
{
    public interface IEdge<TNode> : IXmlSerializable
    {
        bool connectsNode(TNode _node);
        void setOrigin(TNode _node);
        void setTarget(TNode _node);
        TNode getOrigin();
        TNode getTarget();
    }
}
