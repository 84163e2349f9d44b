// Stand-in for the machine cloud that 001_APICommunication and 006_MCom talk to, on 127.0.0.1 only:
//  - sign-in service (OIDC/OAuth token service): account/login, discovery, keys, authorize page
//    with a plain login form, token endpoint (client_credentials, authorization_code,
//    refresh_token), userinfo;
//  - activation API (POST v1/Machines, POST v1/Machines/OEM): a licence check, it always refuses;
//  - machine and blank API (v1/Services, v1/Blanks/..., GET v1/Machines, v1/Machines/...): billing,
//    it knows no machine, no blank and no switched-on service until a call to its admin/ endpoints
//    (made by a test or a try only) registers them; then it works on that state.
// Start: mono CloudApi.exe PORT [--client ID:SECRET]... [--user NAME:PASSWORD:EMAIL]... [--lifetime SECONDS]
// PORT 0 picks a free port; the first line printed is "listening on http://127.0.0.1:PORT/".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudApi
{
    class User { public string Name, Password, Email; public int Sub; }
    class Token { public string ClientId; public User User; public string Scope; public DateTime Expires; }
    class CodeGrant { public string ClientId, RedirectUri, Scope, Nonce, Challenge; public User User; }
    class Machine { public string SerialNumber, ItemNumber, Mac, Email, ClientId; public int BusinessModel; public bool Blanks; }
    class Blank { public string ProductCode; public int Lot, Area, RemainingArea; public double Factor; public string ActivatedBy; }

    class Program
    {
        static readonly object m_Lock = new object();
        static readonly Dictionary<string, string> m_Clients = new Dictionary<string, string>();
        static readonly List<User> m_Users = new List<User>();
        static readonly Dictionary<string, Token> m_AccessTokens = new Dictionary<string, Token>();
        static readonly Dictionary<string, Token> m_RefreshTokens = new Dictionary<string, Token>();
        static readonly Dictionary<string, CodeGrant> m_Codes = new Dictionary<string, CodeGrant>();
        static readonly List<Machine> m_Machines = new List<Machine>();
        static readonly Dictionary<string, Blank> m_Blanks = new Dictionary<string, Blank>(StringComparer.OrdinalIgnoreCase);
        static readonly RSA m_Key = new RSACryptoServiceProvider(2048);
        static int m_Lifetime = 3600;
        static string m_Issuer;

        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                string[] v = args[i + 1].Split(':');
                if (args[i] == "--client")
                    m_Clients[v[0]] = v[1];
                else if (args[i] == "--user")
                    m_Users.Add(new User { Name = v[0], Password = v[1], Email = v[2], Sub = 1001 + m_Users.Count });
                else if (args[i] == "--lifetime")
                    m_Lifetime = int.Parse(v[0]);
            }
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            m_Issuer = "http://127.0.0.1:" + port;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(m_Issuer + "/");
            listener.Start();
            Console.WriteLine("listening on " + m_Issuer + "/");
            Console.Out.Flush();
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                Task.Run(() => Handle(ctx));
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            int status = 200;
            string body, type = "application/json";
            try
            {
                string path = ctx.Request.Url.AbsolutePath.Trim('/');
                string method = ctx.Request.HttpMethod;
                string content = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                lock (m_Lock)
                {
                    if (path.StartsWith("admin/"))
                        body = Admin(path.Substring(6), ctx.Request.QueryString, out status);
                    else if (path.StartsWith("v1/") || path == "connect/userinfo")
                        body = Api(method, path, ctx.Request.Headers["Authorization"], content, out status);
                    else
                        body = SignIn(method, path, ctx.Request, content, out status, out type);
                }
            }
            catch (Exception ex)
            {
                status = 500;
                body = JsonConvert.SerializeObject(new { error = ex.Message });
            }
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type + "; charset=utf-8";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        // ---- sign-in service ----

        static string SignIn(string method, string path, HttpListenerRequest req, string content, out int status, out string type)
        {
            status = 200;
            type = "application/json";
            string b = m_Issuer + "/";
            switch (path)
            {
                case ".well-known/openid-configuration":
                    return JsonConvert.SerializeObject(new Dictionary<string, object> {
                        { "issuer", m_Issuer },
                        { "authorization_endpoint", b + "connect/authorize" },
                        { "token_endpoint", b + "connect/token" },
                        { "userinfo_endpoint", b + "connect/userinfo" },
                        { "jwks_uri", b + ".well-known/openid-configuration/jwks" },
                        { "response_types_supported", new[] { "code" } },
                        { "response_modes_supported", new[] { "form_post", "query" } },
                        { "subject_types_supported", new[] { "public" } },
                        { "id_token_signing_alg_values_supported", new[] { "RS256" } },
                        { "code_challenge_methods_supported", new[] { "S256" } },
                        { "grant_types_supported", new[] { "authorization_code", "refresh_token", "client_credentials" } },
                        { "scopes_supported", new[] { "openid", "profile", "email", "offline_access", "activationApi", "machineApi", "caseManagementApi", "lab_assignment" } } });
                case ".well-known/openid-configuration/jwks":
                    RSAParameters p = m_Key.ExportParameters(false);
                    return JsonConvert.SerializeObject(new { keys = new[] { new { kty = "RSA", use = "sig", alg = "RS256", kid = KeyId(), n = B64(p.Modulus), e = B64(p.Exponent) } } });
                case "account/login":
                    type = "text/html";
                    if (method == "GET")
                        return "<html><body>Sign-in service</body></html>";
                    return Login(HttpUtility.ParseQueryString(content), out status);
                case "connect/authorize":
                    type = "text/html";
                    if (!m_Clients.ContainsKey(req.QueryString["client_id"] ?? ""))
                    {
                        status = 400;
                        return "<html><body>unknown client</body></html>";
                    }
                    return LoginForm(req.Url.Query.TrimStart('?'), "");
                case "connect/token":
                    return TokenEndpoint(req, HttpUtility.ParseQueryString(content), out status);
            }
            status = 404;
            return "{}";
        }

        static string LoginForm(string query, string message)
        {
            return "<html><body><p>" + message + "</p>\n" +
                "<form method=\"post\" action=\"" + m_Issuer + "/account/login\">\n" +
                "<input type=\"hidden\" name=\"request\" value=\"" + B64(Encoding.UTF8.GetBytes(query)) + "\">\n" +
                "User <input name=\"username\"> Password <input type=\"password\" name=\"password\">\n" +
                "<input type=\"submit\" value=\"Sign in\">\n</form></body></html>";
        }

        // Checks the posted user and password; on success answers with a page that posts the code
        // and state to the redirect URI of the authorize request (response_mode form_post).
        static string Login(System.Collections.Specialized.NameValueCollection form, out int status)
        {
            status = 200;
            string query = Encoding.UTF8.GetString(FromB64(form["request"] ?? ""));
            var q = HttpUtility.ParseQueryString(query);
            User user = m_Users.FirstOrDefault(u => u.Name == form["username"] && u.Password == form["password"]);
            if (user == null)
                return LoginForm(query, "Wrong user or password");
            // The code is kept until it is redeemed and carries no expiry time, unlike OAuth 2.0,
            // which requires an authorization server to make its authorization codes expire
            // shortly after issue.
            string code = NewId();
            m_Codes[code] = new CodeGrant { ClientId = q["client_id"], RedirectUri = q["redirect_uri"], Scope = q["scope"], Nonce = q["nonce"], Challenge = q["code_challenge"], User = user };
            // The code and state always go back through an auto-submitting form post, whatever
            // response_mode the authorize request named. An OAuth server that honours the query
            // mode listed in the discovery document would instead redirect with code and state in
            // the query string.
            return "<html><body onload=\"document.forms[0].submit()\">\n" +
                "<form method=\"post\" action=\"" + q["redirect_uri"] + "\">\n" +
                "<input type=\"hidden\" name=\"code\" value=\"" + code + "\">\n" +
                "<input type=\"hidden\" name=\"state\" value=\"" + HttpUtility.HtmlAttributeEncode(q["state"]) + "\">\n" +
                "</form></body></html>";
        }

        static string TokenEndpoint(HttpListenerRequest req, System.Collections.Specialized.NameValueCollection form, out int status)
        {
            status = 400;
            string id = form["client_id"], secret = form["client_secret"];
            string auth = req.Headers["Authorization"];
            if (auth != null && auth.StartsWith("Basic "))
            {
                string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6))).Split(':');
                id = Uri.UnescapeDataString(pair[0]);
                secret = Uri.UnescapeDataString(pair[1]);
            }
            string known;
            if (id == null || !m_Clients.TryGetValue(id, out known) || known != secret)
                return Error("invalid_client");

            string grant = form["grant_type"];
            if (grant == "client_credentials")
            {
                status = 200;
                return Issue(id, null, form["scope"] ?? "", null, false);
            }
            if (grant == "authorization_code")
            {
                CodeGrant g;
                if (!m_Codes.TryGetValue(form["code"] ?? "", out g) || g.ClientId != id || g.RedirectUri != form["redirect_uri"])
                    return Error("invalid_grant");
                m_Codes.Remove(form["code"]);
                string verifier = form["code_verifier"] ?? "";
                // The code_challenge_method of the authorize request is not stored, so every
                // challenge is checked as S256, the base64url SHA-256 of the verifier. PKCE also
                // defines a plain method, where the verifier is compared with the challenge as it
                // stands.
                if (g.Challenge != null && B64(SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes(verifier))) != g.Challenge)
                    return Error("invalid_grant");
                status = 200;
                return Issue(id, g.User, g.Scope ?? "", g.Nonce, true);
            }
            if (grant == "refresh_token")
            {
                Token r;
                if (!m_RefreshTokens.TryGetValue(form["refresh_token"] ?? "", out r) || r.ClientId != id)
                    return Error("invalid_grant");
                m_RefreshTokens.Remove(form["refresh_token"]);
                status = 200;
                return Issue(id, r.User, r.Scope, null, true);
            }
            return Error("unsupported_grant_type");
        }

        static string Issue(string clientId, User user, string scope, string nonce, bool withIdToken)
        {
            string access = NewId();
            DateTime now = DateTime.UtcNow;
            m_AccessTokens[access] = new Token { ClientId = clientId, User = user, Scope = scope, Expires = now.AddSeconds(m_Lifetime) };
            var answer = new Dictionary<string, object> { { "access_token", access }, { "expires_in", m_Lifetime }, { "token_type", "Bearer" }, { "scope", scope } };
            if (user != null && scope.Split(' ').Contains("offline_access"))
            {
                string refresh = NewId();
                m_RefreshTokens[refresh] = new Token { ClientId = clientId, User = user, Scope = scope };
                answer["refresh_token"] = refresh;
            }
            if (user != null && withIdToken && scope.Split(' ').Contains("openid"))
            {
                long t = (long)(now - new DateTime(1970, 1, 1)).TotalSeconds;
                byte[] hash = SHA256.Create().ComputeHash(Encoding.ASCII.GetBytes(access));
                var claims = new Dictionary<string, object> {
                    { "iss", m_Issuer }, { "aud", clientId }, { "nbf", t }, { "iat", t }, { "exp", t + m_Lifetime },
                    { "at_hash", B64(hash.Take(16).ToArray()) }, { "sid", NewId() }, { "sub", user.Sub.ToString() },
                    { "auth_time", t }, { "idp", "local" }, { "amr", new[] { "pwd" } },
                    { "name", user.Name }, { "email", user.Email }, { "email_verified", true } };
                if (nonce != null)
                    claims["nonce"] = nonce;
                answer["id_token"] = Jwt(claims);
            }
            return JsonConvert.SerializeObject(answer);
        }

        static string Jwt(object payload)
        {
            string head = B64(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { alg = "RS256", kid = KeyId(), typ = "JWT" })));
            string data = head + "." + B64(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(payload)));
            byte[] sig = m_Key.SignData(Encoding.ASCII.GetBytes(data), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            return data + "." + B64(sig);
        }

        // ---- activation API and machine / blank API ----

        static string Api(string method, string path, string auth, string content, out int status)
        {
            Token token = null;
            if (auth != null && auth.StartsWith("Bearer "))
                m_AccessTokens.TryGetValue(auth.Substring(7), out token);
            if (token == null || token.Expires < DateTime.UtcNow)
            {
                status = 401;
                // This 401 carries no WWW-Authenticate header, whereas a bearer-token protected
                // resource under RFC 6750 adds one that names the Bearer scheme and the error.
                return Error("invalid_token");
            }
            string[] scopes = token.Scope.Split(' ');
            if (path == "connect/userinfo")
            {
                status = token.User == null ? 403 : 200;
                return token.User == null ? "{}" : JsonConvert.SerializeObject(new { sub = token.User.Sub.ToString(), name = token.User.Name, email = token.User.Email });
            }

            // Activation API: the licence check refuses every machine.
            if (method == "POST" && (path == "v1/Machines" || path == "v1/Machines/OEM"))
            {
                if (!scopes.Contains("activationApi"))
                {
                    status = 403;
                    return Detail("missing scope activationApi");
                }
                status = path == "v1/Machines" ? 403 : 400;
                return path == "v1/Machines" ? Detail("licence refused") : "{\"detail\":0}";
            }

            if (!scopes.Contains("machineApi"))
            {
                status = 403;
                return Detail("missing scope machineApi");
            }
            status = 200;
            Machine m = m_Machines.FirstOrDefault(x => x.ClientId == token.ClientId);
            JObject json = string.IsNullOrEmpty(content) ? new JObject() : JObject.Parse(content);

            if (path == "v1/Services" && method == "GET")
                return JsonConvert.SerializeObject(new { blanks = m != null && m.Blanks });

            if (m == null)
            {
                status = 404;
                return Detail("no machine for this client");
            }
            if (path == "v1/Machines" && method == "GET")
                return JsonConvert.SerializeObject(new { serialNumber = m.SerialNumber, itemNumber = m.ItemNumber, mac = m.Mac, businessModel = m.BusinessModel });
            if (path == "v1/Machines/BusinessModelChange" && method == "POST")
            {
                m.BusinessModel = (int)json["businessModel"];
                return "{}";
            }
            if (path == "v1/Machines/MacChange" && method == "POST")
            {
                if ((string)json["email"] != m.Email)
                {
                    status = 400;
                    return "{\"detail\":0}";
                }
                m.Mac = (string)json["mac"];
                return "{}";
            }

            string[] parts = path.Split('/');
            if (parts.Length >= 3 && parts[1] == "Blanks")
            {
                if (!m.Blanks)
                {
                    status = 403;
                    return Detail("blanks service not paid");
                }
                Blank blank;
                if (!m_Blanks.TryGetValue(parts[2], out blank))
                {
                    status = 404;
                    return Detail("unknown blank");
                }
                if (parts.Length == 3 && method == "GET")
                    return JsonConvert.SerializeObject(new { productCode = blank.ProductCode, lot = blank.Lot, factor = blank.Factor, area = blank.Area, remainingArea = blank.RemainingArea });
                if (parts.Length == 4 && parts[3] == "Activation" && method == "POST")
                {
                    if (blank.ActivatedBy != null && blank.ActivatedBy != m.SerialNumber)
                    {
                        status = 403;
                        return Detail("blank used by another machine");
                    }
                    if (blank.RemainingArea <= 0)
                    {
                        status = 400;
                        return "{\"detail\":1}";
                    }
                    blank.ActivatedBy = m.SerialNumber;
                    return JsonConvert.SerializeObject(new { success = true });
                }
                if (parts.Length == 4 && parts[3] == "AreaDecrement" && method == "POST")
                {
                    int dec = (int)json["decrement"];
                    if (blank.ActivatedBy != m.SerialNumber)
                    {
                        status = 403;
                        return Detail("blank not activated on this machine");
                    }
                    if (dec < 0 || dec > blank.RemainingArea)
                    {
                        status = 400;
                        return "{\"detail\":2}";
                    }
                    blank.RemainingArea -= dec;
                    return JsonConvert.SerializeObject(new { remainingArea = blank.RemainingArea });
                }
            }
            status = 404;
            return Detail("no such endpoint");
        }

        // ---- state that only a test or a try registers ----

        static string Admin(string what, System.Collections.Specialized.NameValueCollection q, out int status)
        {
            status = 200;
            switch (what)
            {
                case "machines":
                    m_Clients[q["clientId"]] = q["clientSecret"];
                    m_Machines.RemoveAll(x => x.SerialNumber == q["serialNumber"]);
                    m_Machines.Add(new Machine { SerialNumber = q["serialNumber"], ItemNumber = q["itemNumber"], Mac = q["mac"], Email = q["email"], ClientId = q["clientId"] });
                    return "{}";
                case "services":
                    m_Machines.First(x => x.SerialNumber == q["serialNumber"]).Blanks = q["blanks"] == "true";
                    return "{}";
                case "blanks":
                    int area = int.Parse(q["area"]);
                    m_Blanks[q["productCode"]] = new Blank { ProductCode = q["productCode"], Lot = int.Parse(q["lot"] ?? "1"), Factor = double.Parse(q["factor"] ?? "1", System.Globalization.CultureInfo.InvariantCulture), Area = area, RemainingArea = area };
                    return "{}";
                case "lifetime":
                    m_Lifetime = int.Parse(q["seconds"]);
                    return "{}";
            }
            status = 404;
            return "{}";
        }

        static string Error(string error) { return JsonConvert.SerializeObject(new { error = error }); }
        static string Detail(string detail) { return JsonConvert.SerializeObject(new { detail = detail }); }
        static string NewId() { byte[] b = new byte[24]; using (var r = RandomNumberGenerator.Create()) r.GetBytes(b); return B64(b); }
        static string KeyId() { return B64(SHA256.Create().ComputeHash(m_Key.ExportParameters(false).Modulus)).Substring(0, 16); }
        static string B64(byte[] b) { return Convert.ToBase64String(b).TrimEnd('=').Replace('+', '-').Replace('/', '_'); }
        static byte[] FromB64(string s)
        {
            s = s.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(s + new string('=', (4 - s.Length % 4) % 4));
        }
    }
}
