/*
 * Graph node contract that exposes a Unity Vector3 position and XML serialization.
 */
using System.Xml.Serialization;
using UnityEngine;

namespace WbGraph
{
    public interface INode : IXmlSerializable
    {
        Vector3 getPosition();
    }
}
