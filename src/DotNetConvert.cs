/*
 * Declares the public class DotNetConvert with no members, alongside a set of namespace imports.
 */
using System.Security.Principal;
using System.ServiceProcess;
using System.Web;
using System.Web.Services;
using System.Management;
using System.Diagnostics.Eventing;

using System.Runtime.ConstrainedExecution;
using Microsoft.Win32;
using System.Security;

public class DotNetConvert
{
}
