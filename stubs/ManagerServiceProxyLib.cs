// Stand-in for the interop library of the token-issuing COM server, which these machines can't have.
namespace ManagerServiceProxyLib
{

	using System;

	public interface IServiceProxy
	{
		String issueToken(String login,String firstName,String lastName,String pass,ref String xmlToken);
		String echo(String s);
	}

	public class ServiceProxyClass : IServiceProxy
	{
		public String issueToken(String login,String firstName,String lastName,String pass,ref String xmlToken)
		{
			if(String.IsNullOrEmpty(login))
			{
				throw new Exception("login is empty");
			}
			xmlToken="<token login=\""+login+"\" firstName=\""+firstName+"\" lastName=\""+lastName+"\"/>";
			return "OK";
		}

		public String echo(String s)
		{
			return s;
		}
	}
}
