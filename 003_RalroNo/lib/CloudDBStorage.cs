using System;
using System.ComponentModel;
using System.Globalization;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace RalroNo
{
    /// <summary>
    /// Client of the cloud measurement database at Config.CloudDBServer (HTTP with JSON bodies).
    /// Login opens a session that later calls send in the X-Session header. Every reply carries
    /// IsOK and Message; when the server cannot be reached the reply is IsOK false with an empty
    /// Message, and lists come back empty.
    /// </summary>
    public class CloudDBStorage
    {
        /// <summary>
        /// Session key given by the last successful Login.
        /// </summary>
        private string session;

        /// <summary>
        /// The client of the last GetMeasures or AddMeasure; AddMeasure without a client and
        /// EditMeasure store the measurement for this client.
        /// </summary>
        private string clientGuid;

        /// <summary>
        /// E-mail of the account. The first Login with an e-mail the server does not know
        /// registers the account.
        /// </summary>
        public string LoginName { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// Token of the store to open (one of ActiveConnections); empty opens the account's own
        /// store. Login sets it to the token of the store it opened.
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// True limits the client and measurement lists to the store Login opened; false adds
        /// the stores other accounts share with this one.
        /// </summary>
        public bool IsOwner { get; set; }

        /// <summary>
        /// Number, unique over all stores, of the measurement last added or edited.
        /// </summary>
        public long UniqueMeasureID { get; private set; }

        /// <summary>
        /// The stores the account can open, filled by RecoverUser: its own (IsDefault) first,
        /// then those shared with it.
        /// </summary>
        public BindingList<Connection> ActiveConnections { get; private set; }

        /// <summary>
        /// Clients of the stores IsOwner selects.
        /// </summary>
        public BindingList<Client> Clients
        {
            get { return Send<ResponseClient>("GET", "clients?owner=" + Owner, null).List ?? new BindingList<Client>(); }
        }

        private string Owner
        {
            get { return IsOwner ? "1" : "0"; }
        }

        /// <summary>
        /// Checks LoginName and Password and opens the store named by Token; a refused login
        /// ends the previous session.
        /// </summary>
        public Response Login()
        {
            var r = Send<LoginReply>("POST", "login", new { Login = LoginName, Password, Token });
            session = r.Session;
            if (r.IsOK)
            {
                Token = r.Token;
            }
            return r;
        }

        /// <summary>
        /// Checks LoginName and Password and fills ActiveConnections.
        /// </summary>
        public Response RecoverUser()
        {
            var r = Send<ConnectionsReply>("POST", "recover", new { Login = LoginName, Password });
            if (r.IsOK)
            {
                ActiveConnections = r.List;
            }
            return r;
        }

        /// <summary>
        /// Adds the client to the open store and gives it the Guid and ClientID the server chose.
        /// </summary>
        public Response AddClient(Client client)
        {
            var r = Send<ResponseClient>("POST", "clients", client);
            if (r.IsOK)
            {
                client.Guid = r.List[0].Guid;
                client.ClientID = r.List[0].ClientID;
            }
            return r;
        }

        public Response EditClient(Client client)
        {
            return Send<Response>("PUT", "clients/" + client.Guid, client);
        }

        /// <summary>
        /// Deletes the client with all its measurements.
        /// </summary>
        public Response DeleteClient(Client client)
        {
            return Send<Response>("DELETE", "clients/" + client.Guid, null);
        }

        /// <summary>
        /// Measurements of one client, if the client is in the stores IsOwner selects.
        /// </summary>
        public BindingList<MeasureItem> GetMeasures(string clientGuid)
        {
            this.clientGuid = clientGuid;
            return Send<ResponseMeasurements>("GET", "clients/" + clientGuid + "/measures?owner=" + Owner, null).List ?? new BindingList<MeasureItem>();
        }

        /// <summary>
        /// Measurements of the stores IsOwner selects taken from one day to another, both
        /// included; a null day leaves that end open.
        /// </summary>
        public BindingList<MeasureItem> GetAllMeasures(DateTime? from, DateTime? to)
        {
            string path = "measures?owner=" + Owner;
            if (from != null)
            {
                path += "&from=" + from.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            if (to != null)
            {
                path += "&to=" + to.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            }
            return Send<ResponseMeasurements>("GET", path, null).List ?? new BindingList<MeasureItem>();
        }

        /// <summary>
        /// Stores a new measurement for client (or, when client is null, for the client of the
        /// last GetMeasures) with its JPEG images, any of which may be null. The reply's
        /// MeasureID is the number the server gave it in the store.
        /// </summary>
        public Response AddMeasure(Client client, MeasureItem item, byte[] image, byte[] panto, byte[] ztilt, byte[] measureImage)
        {
            if (client != null)
            {
                clientGuid = client.Guid;
            }
            return SendMeasure("POST", "clients/" + clientGuid + "/measures", item, image, panto, ztilt, measureImage);
        }

        /// <summary>
        /// Replaces the measurement item.MeasureID of the client of the last GetMeasures or
        /// AddMeasure; a null image keeps the stored one.
        /// </summary>
        public Response EditMeasure(MeasureItem item, byte[] image, byte[] panto, byte[] ztilt, byte[] measureImage)
        {
            return SendMeasure("PUT", "clients/" + clientGuid + "/measures/" + item.MeasureID, item, image, panto, ztilt, measureImage);
        }

        public Response DeleteMeasure(Client client, MeasureItem item)
        {
            return Send<Response>("DELETE", "clients/" + client.Guid + "/measures/" + item.MeasureID, null);
        }

        /// <summary>
        /// Lets the account with this e-mail open the account's own store.
        /// </summary>
        public Response Share(string email)
        {
            return Send<Response>("POST", "shares", new { Email = email });
        }

        public Response Unshare(string email)
        {
            return Send<Response>("DELETE", "shares/" + Uri.EscapeDataString(email), null);
        }

        /// <summary>
        /// E-mails of the accounts the account's own store is shared with.
        /// </summary>
        public ResponseShares Shares()
        {
            return Send<ResponseShares>("GET", "shares", null);
        }

        private Response SendMeasure(string method, string path, MeasureItem item, byte[] image, byte[] panto, byte[] ztilt, byte[] measureImage)
        {
            var r = Send<MeasureReply>(method, path, new { Measure = item, Image = image, PantoImage = panto, ZTiltImage = ztilt, MeasureImage = measureImage });
            if (r.IsOK)
            {
                UniqueMeasureID = r.UniqueMeasureID;
            }
            return r;
        }

        /// <summary>
        /// Sends body as JSON (nothing for GET) and reads the reply as T; an unreachable server
        /// or a reply that is not the service's gives IsOK false with an empty Message.
        /// </summary>
        private T Send<T>(string method, string path, object body) where T : Response, new()
        {
            try
            {
                using (var web = new WebClient())
                {
                    web.Encoding = Encoding.UTF8;
                    web.Headers[HttpRequestHeader.ContentType] = "application/json";
                    if (session != null)
                    {
                        web.Headers["X-Session"] = session;
                    }
                    string url = Config.CloudDBServer.TrimEnd('/') + "/" + path;
                    string reply = method == "GET" ? web.DownloadString(url) : web.UploadString(url, method, JsonConvert.SerializeObject(body));
                    return JsonConvert.DeserializeObject<T>(reply);
                }
            }
            catch (Exception e) when (e is WebException || e is JsonException)
            {
                return new T { IsOK = false, Message = string.Empty };
            }
        }

        private class LoginReply : Response
        {
            public string Session { get; set; }
            public string Token { get; set; }
        }

        private class ConnectionsReply : Response
        {
            public BindingList<Connection> List { get; set; }
        }

        private class MeasureReply : Response
        {
            public long UniqueMeasureID { get; set; }
        }
    }
}
