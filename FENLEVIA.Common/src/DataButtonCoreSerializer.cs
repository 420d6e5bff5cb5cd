/*
 * Serializes a DataButtonCore by carrying only its ZOrder, IsFirst, IsLast and Visibility, so row
 * data, description, brushes and flags such as OverRide are not kept. A copy can be built from an
 * existing button or rebuilt from SerializationInfo. The key names written in GetObjectData must
 * match the ones read by the protected constructor, or deserialization fails.
 */
using System;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Controls;

namespace FENLEVIA.Common
{
    [Serializable]
    public class DataButtonCoreSerializer : DataButtonCore, ISerializable
    {
        public DataButtonCoreSerializer()
        {
        }
        /// <summary>
        /// Setting IsFirst and IsLast here runs the base SetColor, so the copy is painted as soon
        /// as it is built.
        /// </summary>
        public DataButtonCoreSerializer(DataButtonCore parent)
        {
            this.ZOrder = parent.ZOrder;
            this.IsFirst = parent.IsFirst;
            this.IsLast = parent.IsLast;
            this.Visibility = parent.Visibility;
        }
        protected DataButtonCoreSerializer(SerializationInfo info, StreamingContext context)
        {
            this.ZOrder = (int)info.GetValue("ZOrder", typeof(int));
            this.IsFirst = (bool)info.GetValue("IsFirst", typeof(bool));
            this.IsLast = (bool)info.GetValue("IsLast", typeof(bool));
            this.Visibility = (Visibility) info.GetValue("Visibility", typeof(Visibility));
        }

        /// <summary>
        /// Each value is stored with its runtime type, which the constructor's casts rely on when
        /// it reads the values back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ZOrder", this.ZOrder, this.ZOrder.GetType());
            info.AddValue("IsFirst", this.IsFirst, this.IsFirst.GetType());
            info.AddValue("IsLast", this.IsLast, this.IsLast.GetType());
            info.AddValue("Visibility", this.Visibility, this.Visibility.GetType());
        }
    }
}
