using System.Collections.Generic;
using System.Text;
using com.miletra.expression.nodes;

namespace CaltaFen.JavaLib.Util
{
    /// <summary>
    /// The object which's properties of type is <see cref="ParamType.RefObject"/>
    /// is marked with attribute <see cref="JsConstructAttribute"/>,
    /// to construct this object, using <see cref="JsConstructAttribute.ConstructOrder"/>,
    /// <see cref="JsConstructAttribute.ParamType"/>,<see cref="JsConstructAttribute.MemberName"/>.
    /// the properties having attribute <see cref="JsConstructAttribute"/> is nominated as <b>constructProperty</b>,
    /// when a constructProperty's ParamType is <see cref="ParamType.RefObject"/>,
    /// property 'MemberName' must have a value.
    /// 
    /// when calling the method <see cref="GenerateJavaScriptObj(Node)"/> with a node of node tree,
    /// each property of the node is constructed by the information in attribute <see cref="JsConstructAttribute"/>
    /// convert the node to string to execute in javascript.
    /// by default the type of property is <see cref="ParamType.Value"/>.
    /// </summary>
    /// <example>
    /// <code>
    /// case to test how to use the attribute<see cref="JsConstructAttribute"/> 
    /// and the method <see cref="ConvertToJs.GenerateJavaScriptObj"/>
    /// 
    /// step 1:add attribute to tell the method <see cref="ConvertToJs.GenerateJavaScriptObj"/>
    /// how to construct the property
    /// you can using the following approach to make the method works.
    /// Method 1:& Method 2:
    /// as we know, if we want a property is serialized in xml, we'll add attribute, like this :
    /// [XmlElement("NodeKind")]
    /// public virtual NodeKind NodeKind {get;set;}
    /// and we can specify any combination of using a specific constructor,passing refObject as param,passing
    /// self property as param, by using the constructor defined in attribute<see cref="JsConstructAttribute"/> .
    /// 1.You can add attribute like this:
    /// [JsConstruct(1)] //1 specify the construct order of property 'NodeKind'
    /// public virtual NodeKind NodeKind {get;set;}
    /// by default, the <see cref="JsConstructAttribute.ParamType"/> is <see cref="ParamType.Value"/>
    /// 2.You can add attribute like this:
    /// [JsConstruct(1,ParamType.RefObject,true)] //here we specify the property 'NodeKind' is a refObject type.
    /// public virtual NodeKind NodeKind {get;set;}
    /// 
    /// Method 3:& Method 4:
    /// 1.You can add attribute like this:
    /// [JsConstruct(1,ParamType.Value,true)] //here we specify the property 'NodeKind' is a value type.
    /// public virtual NodeKind NodeKind {get;set;}
    /// 2.You can add attribute like this:
    /// [JsConstruct(1,ParamType.SelfProperty,false,MemberName="Address")] //1 specify the construct order of property 'NodeKind'
    /// [XmlElement("NodeKind")]
    /// public virtual NodeKind NodeKind {get;set;}
    /// 'MemberName' is a property of NodeKind, specify the construct arg is  the property of itself. 
    /// 
    /// Step 2:final, in the console, add this sample code and run.
    /// ConvertToJs.GenerateJavaScriptObj(node);
    /// </code>
    /// </example>
    public class ConvertToJs
    {
        ///<summary>
        ///Convert node tree to charactors for JavaScript
        ///</summary>
        ///<remarks>
        ///Convert node tree to charactors for JavaScript
        ///</remarks>
        public static string GenerateJavaScriptObj(Node expression)
        {
            // Output accumulates here and is returned as the script.
            StringBuilder sbr = new StringBuilder();
            List<ConstructParamValue> constructParams = new List<ConstructParamValue>();
            // A fresh name generator per call restarts the counter at zero, so variable names are
            // unique only within one generated script.
            JsObjNameGenerator objName = new JsObjNameGenerator("1");
            // The root gets an empty parent prefix; for example a first root of type BinaryNode is
            // named "_BinaryNode0".
            string varName = objName.GetObjName(expression.GetType(), string.Empty);
            GenerateJavaScriptObj(expression, sbr, varName, constructParams, objName);
            return sbr.ToString();
        }

        public static void GenerateJavaScriptObj(object value,StringBuilder objStringBuilder,
            string varName,List<ConstructParamValue> constructParams,JsObjNameGenerator objName)
        {
            // Lists are checked before the general path because a NodeList emits its own
            // statements instead of going through a construct format.
            if (value is NodeList)
            {
                NodeList lst = (NodeList) value;
                lst.GenerateJavaScriptObj(objStringBuilder,varName,constructParams,objName);
            }
            else if (value != null)
            {
                // GetValues fills constructParams with nested objects that must be declared before
                // this one, and returns the arguments for this object's own constructor.
                ParamInfo[] varParams = JsConstructManager.GetValues(value
                    ,constructParams, objName, varName);
                // Children are emitted first so that every variable named in this object's
                // constructor call already exists when the statement runs.
                for (int index = 0; index < constructParams.Count; index++)
                {
                    ConstructParamValue p = constructParams[index];
	                // Each child gets a new parameter list because parameters are appended from
	                // base class to subclass at fixed positions, and sharing one list would mix
	                // the child's parameters into the parent's.
	                List<ConstructParamValue> lst = new List<ConstructParamValue>();//由于是父类到子类追加形参到指定位置，所以这里要新建对象
                    GenerateJavaScriptObj(p.Value,objStringBuilder,p.ParamName,lst,objName);
                }
                object[] argsArray = ParamInfo.GetStr(varParams);
                // Slot zero of the format arguments is the variable name, so a construct format
                // refers to the name as {0} and to the constructor arguments from {1} on.
                object[] objName1 = new object[argsArray.Length + 1];
                objName1[0] = varName;
                System.Array.Copy(argsArray, 0, objName1, 1, argsArray.Length);
                objStringBuilder.AppendFormat(JsConstructManager.GetConstructStrFormat(value.GetType()),objName1);
            }
            else
            {
                // A null value still declares its variable, so any parent constructor that refers
                // to this name stays valid.
                objStringBuilder.AppendFormat("var {0}={1};",varName,"null");
            }    
        }
    }
}
