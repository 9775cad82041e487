// Stand-in for the XML-RPC.NET library (CookComputing.XmlRpc): interface proxies that
// send each call as an XML-RPC methodCall over HTTP and read the methodResponse back.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Xml.Linq;

namespace CookComputing.XmlRpc
{
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public class XmlRpcUrlAttribute : Attribute
    {
        public XmlRpcUrlAttribute(string uri)
        {
            Uri = uri;
        }

        public string Uri { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class XmlRpcMethodAttribute : Attribute
    {
        public XmlRpcMethodAttribute(string method)
        {
            Method = method;
        }

        public string Method { get; private set; }
    }

    public interface IXmlRpcProxy
    {
    }

    public class XmlRpcStruct : Hashtable
    {
    }

    [Serializable]
    public class XmlRpcFaultException : Exception
    {
        public XmlRpcFaultException(int faultCode, string faultString)
            : base(faultString)
        {
            FaultCode = faultCode;
            FaultString = faultString;
        }

        public int FaultCode { get; private set; }
        public string FaultString { get; private set; }
    }

    public static class XmlRpcProxyGen
    {
        public static T Create<T>()
        {
            return (T)new Proxy(typeof(T)).GetTransparentProxy();
        }

        private class Proxy : RealProxy
        {
            private readonly string sUrl;

            public Proxy(Type type)
                : base(type)
            {
                sUrl = ((XmlRpcUrlAttribute)type.GetCustomAttributes(typeof(XmlRpcUrlAttribute), true)[0]).Uri;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (MethodInfo)call.MethodBase;
                try
                {
                    string sName = ((XmlRpcMethodAttribute)method.GetCustomAttributes(typeof(XmlRpcMethodAttribute), true)[0]).Method;
                    var request = new XDocument(new XElement("methodCall", new XElement("methodName", sName),
                        new XElement("params", call.Args.Select(a => new XElement("param", ToValue(a))))));
                    byte[] body = Encoding.UTF8.GetBytes(request.ToString());
                    var web = (HttpWebRequest)WebRequest.Create(sUrl);
                    web.Method = "POST";
                    web.ContentType = "text/xml";
                    web.ContentLength = body.Length;
                    using (var stream = web.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                    XDocument response;
                    using (var answer = web.GetResponse())
                    {
                        response = XDocument.Load(answer.GetResponseStream());
                    }
                    var fault = response.Root.Element("fault");
                    if (fault != null)
                    {
                        var faultStruct = (XmlRpcStruct)FromValue(fault.Element("value"));
                        throw new XmlRpcFaultException(Convert.ToInt32(faultStruct["faultCode"]), (string)faultStruct["faultString"]);
                    }
                    object result = FromValue(response.Root.Element("params").Element("param").Element("value"));
                    return new ReturnMessage(ToType(result, method.ReturnType), null, 0, call.LogicalCallContext, call);
                }
                catch (Exception ex)
                {
                    return new ReturnMessage(ex, call);
                }
            }
        }

        private static XElement ToValue(object value)
        {
            XElement inner;
            if (value is int)
            {
                inner = new XElement("i4", value);
            }
            else if (value is bool)
            {
                inner = new XElement("boolean", (bool)value ? 1 : 0);
            }
            else if (value is double)
            {
                inner = new XElement("double", value);
            }
            else if (value is IDictionary)
            {
                var dict = (IDictionary)value;
                inner = new XElement("struct", dict.Keys.Cast<object>().Select(k =>
                    new XElement("member", new XElement("name", k), ToValue(dict[k]))));
            }
            else if (value is Array)
            {
                inner = new XElement("array", new XElement("data", ((Array)value).Cast<object>().Select(ToValue)));
            }
            else
            {
                inner = new XElement("string", value);
            }
            return new XElement("value", inner);
        }

        private static object FromValue(XElement value)
        {
            var inner = value.Elements().FirstOrDefault();
            if (inner == null)
            {
                return value.Value;
            }
            switch (inner.Name.LocalName)
            {
                case "i4":
                case "int":
                    return int.Parse(inner.Value, CultureInfo.InvariantCulture);
                case "boolean":
                    return inner.Value.Trim() == "1";
                case "double":
                    return double.Parse(inner.Value, CultureInfo.InvariantCulture);
                case "array":
                    return inner.Element("data").Elements("value").Select(FromValue).ToArray();
                case "struct":
                    var result = new XmlRpcStruct();
                    foreach (var member in inner.Elements("member"))
                    {
                        result[member.Element("name").Value] = FromValue(member.Element("value"));
                    }
                    return result;
                default:
                    return inner.Value;
            }
        }

        private static object ToType(object value, Type type)
        {
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            if (type.IsArray)
            {
                var items = (object[])value;
                var array = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                {
                    array.SetValue(ToType(items[i], type.GetElementType()), i);
                }
                return array;
            }
            var members = value as XmlRpcStruct;
            if (members != null)
            {
                object result = Activator.CreateInstance(type);
                foreach (var field in type.GetFields())
                {
                    if (members.ContainsKey(field.Name))
                    {
                        field.SetValue(result, ToType(members[field.Name], field.FieldType));
                    }
                }
                return result;
            }
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
