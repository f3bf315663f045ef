/*
 * Result containers. Response holds a success flag, a message and a measure ID, and each subclass
 * adds a BindingList of clients, share names or measurements. Connection pairs a name and token
 * with a default flag.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace RalroNo
{
	public class Response
	{
		public bool IsOK { get; set; }
		public string Message { get; set; }
		public int MeasureID { get; set; }

		public Response() { }
	}

	public class ResponseClient : Response
	{
		public BindingList<Client> List { get; set; }

		public ResponseClient() { }
	}

	public class ResponseShares : Response
	{
		public BindingList<string> List { get; set; }

		public ResponseShares() { }
	}

	public class ResponseMeasurements : Response
	{
		public BindingList<MeasureItem> List { get; set; }

		public ResponseMeasurements() { }
	}

	public class Connection
	{
		public string Name { get; set; }
		public string Token { get; set; }
		public bool IsDefault { get; set; }

		public Connection() { }
	}
}
