using System;
using System.Collections.Generic;

namespace BriteLio.Data.Common
{
	/// <summary>
	/// A provider-neutral command: its text and its parameters in order.
	/// </summary>
	[Serializable]
	public class CommonCommand
	{
		private string commandText;
		private List<CommonParameter> parameters = new List<CommonParameter>();

		public string CommandText
		{
			get
			{
				return commandText;
			}
			set
			{
				commandText = value;
			}
		}

		public List<CommonParameter> Parameters
		{
			get
			{
				return parameters;
			}
		}

		public CommonCommand()
		{
		}
	}
}
