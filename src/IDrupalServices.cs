using CookComputing.XmlRpc;

namespace Free_File_Manger
{
    /// <summary>
    /// This interface defines the methods that the remote site services handle. 
    /// Our class implements this interface to enable the XMLRPC communication. 
    /// </summary>
    [XmlRpcUrl("http://www.services-host.example/services/xmlrpc")]
    public interface IDrupalServices : IXmlRpcProxy
    {
        #region Connection and User Login
        /// <summary>
        /// The attribute string is the remote method name sent on the wire. The C# method name can
        /// change, but this string must match the server.
        /// </summary>
        [XmlRpcMethod("system.connect")]
        Drupal Connect();

        /// <summary>
        /// The parameters are sent by position, not by name, so their order here must match what
        /// user.login expects on the server.
        /// </summary>
        [XmlRpcMethod("user.login")]
        Drupal Login(string hash, string timestamp, string domain,
                                    string nonce, string sessid,
                                    string username, string password);
        #endregion

        #region Drupal Node management.
        /// <summary>
        /// Passing the $hash, $domain_name, $nonce, $timestamp, $sessid and a $node 
        /// array (see the defined node in the update/delete operation below) creates a new node. 
        /// </summary>
        [XmlRpcMethod("node_resource.create")]
        XmlRpcStruct NodeCreate(string hash,
                                    string timestamp, string domain,
                                    string nonce, string sessid,
                                    XmlRpcStruct node);

        
        /// <summary>
        /// A node array with node id (nid) and an array of fields to retrieve should be passed in addition to the session information.
        /// If you want all the node info, you can pass "*" in the $fields argument.        /// 
        /// The fields argument must be an array.
        /// </summary>
        [XmlRpcMethod("node_resource.retrieve")]
        XmlRpcStruct NodeLoad(string hash,
                                string timestamp, string domain,
                                string nonce, string sessid, int nid, string[] fields);

        /// <summary>
        /// To update a node you need the node id and a $node array (see additional requirements for the Update operation below). 
        /// You may provide only the keys in the $node array thst you want to change or ALL the keys enlisted to rewrite all the node properties. 
        /// If you enclude the node id in both the node array and the $nid argument they need to match. 
        /// The $nid argument is required for versions 5x-1.x to provide a path for the update. 
        /// In version 5x-2.x or later the $nid argument will be ignored and can be left null.
        /// </summary>
        [XmlRpcMethod("node_resource.update")]
        XmlRpcStruct UpdateNode(string hash,
                                    string timestamp, string domain,
                                    string nonce, string sessid,
                                    XmlRpcStruct node);
        #endregion

        #region Custom services
        /// <summary>
        /// These custom services take domain before timestamp, unlike the node_resource methods
        /// above. XML-RPC passes arguments by position, so this order must match the server method.
        /// </summary>
        [XmlRpcMethod("file.save")]
        string FileSave(string hash, string domain,
                                    string timestamp, string nonce,
                                    string sessid, object file);

        [XmlRpcMethod("file.getNodeFiles")]
        XmlRpcStruct GetNodeFiles(string hash, string domain,
                                    string timestamp, string nonce,
                                    string sessid, int nodeid);

        [XmlRpcMethod("file.get")]
        XmlRpcStruct GetFileData(string hash, string domain,
                                    string timestamp, string nonce,
                                    string sessid, int fid);

        [XmlRpcMethod("node.save")]
        string NodeSave(string hash, string domain,
                                    string timestamp, string nonce,
                                    string sessid, XmlRpcStruct node);

        [XmlRpcMethod("node.saveUploads")]
        string AddFileToNode(string hash, string domain,
                                    string timestamp, string nonce,
                                    string sessid, int nid,
                                    XmlRpcStruct files);

        /// <summary>
        /// Declared as object, so whatever XML-RPC value type the server returns is accepted as it
        /// is.
        /// </summary>
        [XmlRpcMethod("user.save")]
        object Newuser(string hash, string domain_name,
                                    string timestamp, string nonce,
                                    string sessid, XmlRpcStruct account);

        [XmlRpcMethod("user.get")]
        XmlRpcStruct Getuser(string hash, string domain_name,
                                    string timestamp, string nonce,
                                    string sessid, int uid);
        #endregion
    }
}
