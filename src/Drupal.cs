using CookComputing.XmlRpc;

namespace Free_File_Manger
{
    /// <summary>
    /// What the site answers to system.connect and user.login: the session id and the user.
    /// </summary>
    public struct Drupal
    {
        public string sessid;
        public XmlRpcStruct user;
    }
}
