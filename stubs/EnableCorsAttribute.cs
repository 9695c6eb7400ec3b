// Stand-in for ASP.NET Web API's CORS attribute (package Microsoft.AspNet.WebApi.Cors), which no registry
// here serves: the attribute with the constructor that wsMain calls, and nothing behind it.
using System;

namespace System.Web.Http.Cors
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class EnableCorsAttribute : Attribute
    {
        public EnableCorsAttribute(string origins, string headers, string methods)
        {
        }
    }
}
