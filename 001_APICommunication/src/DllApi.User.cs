namespace APICommunication
{
    /// <summary>
    /// The user half of DllApi: the id type of a client, registration of a client and the user
    /// sign-in. The machine half is in DllApi.cs.
    /// </summary>
    public static partial class DllApi
    {
        /// <summary>
        /// What the second id of a client holds: the machine's item number or its MAC address.
        /// </summary>
        public enum IDType
        {
            ItemNumber,
            MacAddress
        }

        /// <summary>
        /// Sets up the Client for the id pair, or reuses the one already held for that id.
        /// </summary>
        public static void RegisterClient(string id, IDType type, string id2)
        {
            new Client(id, type, id2);
        }

        /// <summary>
        /// Signs the user in for the client with this id pair: a refresh with the stored refresh
        /// token, or the browser. False when the sign-in recorded an Error on the client.
        /// </summary>
        public static bool RequestTokens(string id, string id2)
        {
            Client c = Utils.GetClient(id, id2);
            c.Error = null;
            // The sign-in uses the application's client id and secret from clientHuman.dat.
            Utils.ClientInfoHuman();
            ConnectionBuilder.Start(c);
            return c.Error == null;
        }
    }
}
