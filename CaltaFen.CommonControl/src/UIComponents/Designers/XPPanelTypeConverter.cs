/*
 * Type converter that lets the form designer serialize an XPPanel as a call to its constructor
 * taking one int, passing the panel's ExpandedHeight.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace UIComponents.Designers
{
    public class XPPanelTypeConverter : TypeConverter
    {
         public XPPanelTypeConverter()
        {

        }

         /// <summary>
         /// InstanceDescriptor is reported as a supported target; every other target goes to the
         /// base converter.
         /// </summary>
         public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
         {
             if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
             {
                 return true;
             }
             return base.CanConvertTo(context, destinationType);
         }


         public override object ConvertTo(ITypeDescriptorContext context,System.Globalization.CultureInfo culture,object value,Type destinationType)
         {
             if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value is XPPanel)
             {
                 XPPanel xpPanel = value as XPPanel;
                 Type control = typeof(XPPanel);
                 // This looks up a public constructor with a single int parameter; if none exists,
                 // conversion falls through to the base converter.
                 System.Reflection.ConstructorInfo constructor = control.GetConstructor(new Type[] { typeof(int) });
                 if (constructor != null)
                 {
                     // isComplete is false, so the serializer treats the constructor call as
                     // partial and also writes the remaining properties as assignments.
                     return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor, new object[]{xpPanel.ExpandedHeight},false);
                 }
             }
             return base.ConvertTo(context, culture, value, destinationType);
         }
    }
}
