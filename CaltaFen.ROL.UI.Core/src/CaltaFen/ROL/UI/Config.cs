/*
 * String constants. The "UI."-prefixed keys are for the server URLs, the channel and the server.
 * UserAuthKey is the session key under which the engine Domain stores the current User and reads
 * it back.
 */
using System;

namespace CaltaFen.ROL.UI
{
	public class Config
	{
		public const String EntityServerUrlKey = "UI.EntityServerUrl";
		public const string DefineServerUrlKey = "UI.DefineServerUrl";
		public const String AuthServerUrlKey = "UI.AuthServerUrl";
		public const String AppServerUrlKey = "UI.AppServerUrl";
		public const String SessionServerUrlKey = "UI.SessionServerUrl";
		public const String EngineServerUrlKey = "UI.EngineServerUrl";
		public const String ChannelKey = "UI.Channel";
		public const String ServerKey = "UI.Server";


		/// <summary>
		/// __user_auth__
		/// </summary>
		public const String UserAuthKey = "__user_auth__";
	}
}
