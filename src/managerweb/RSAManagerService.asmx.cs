/*
 * Exposes two web methods that forward token issuance and echo requests to a service proxy object
 * created in the constructor. Exceptions from the proxy come back to the caller as the returned
 * string, and each step appends a line to a fixed log file.
 */
namespace ManagerWeb
{

	using System;
	using System.IO;
	using System.Web;
	using System.Web.Services;
	using ManagerServiceProxyLib;

	[WebService(Namespace="http://tokenissuer.example/RSAManagerWeb")]
	[WebServiceBinding(ConformsTo=WsiProfiles.BasicProfile1_1)]
	[System.ComponentModel.ToolboxItem(false)]
	public class RSAManagerService : System.Web.Services.WebService
	{

		StreamWriter m_log=null;

		/// <summary>
		/// Opens the file in append mode on each call and closes it again, so no writer stays open
		/// between calls; any I/O error is swallowed so logging cannot fail a request.
		/// </summary>
		void log(String s)
		{
			try
			{
				m_log=new StreamWriter("c:\\inetpub\\wwwroot_SecurID_Issuance\\ManagerWeb\\log.txt",true);
				m_log.Write(s);
				m_log.WriteLine();
				m_log.Flush();
				m_log.Close();
			}
			catch(Exception)
			{
			}
		}

		IServiceProxy m_proxy;

		public RSAManagerService()
		{
			try
			{
				log("RSAManagerService constructor begin");
				m_proxy=new ServiceProxyClass();
				log("RSAManagerService constructor end");
			}
			catch(Exception e)
			{
				// A proxy that cannot be created is logged and rethrown, so no service instance is
				// built.
				log(e.Message);
				throw e;
			}
		}

		[WebMethod]
		public String issueToken(String login,String firstName,String lastName,String pass,out String xmlToken)
		{
			try
			{
				log("issueToken begin ("+login+")");
				// The out parameter must be assigned before being passed by ref to the proxy.
				xmlToken="";
				String retval;
				try
				{
					retval=m_proxy.issueToken(login,firstName,lastName,pass,ref xmlToken);
				}
				catch(Exception e)
				{
					// Proxy failures reach the client as the returned string rather than a SOAP
					// fault.
					retval=e.Message;
				}
				log("issueToken end");
				return retval;
			}
			catch(Exception e)
			{
				log(e.Message);
				throw e;
			}
		}

		[WebMethod]
		public String echo(String s)
		{
			log("echo begins");
			String retval="";
			try
			{
				retval=m_proxy.echo(s);
			}
			catch(Exception e)
			{
				log(e.Message);
				// As in issueToken, the exception message becomes the result.
				retval=e.Message;
			}
			log("echo ends, msg is: "+retval);
			return retval;
		}
	}
}
