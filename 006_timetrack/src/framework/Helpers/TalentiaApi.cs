using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using time.track.logic;

namespace time.track.framework.Helpers
{
    /// <summary>
    /// Client of the HR system's web API. It signs in at &lt;url&gt;/token with the login and
    /// password (answer {"token": ...}), then asks &lt;url&gt;/graphql with that bearer token for the
    /// people and their company relationships; the answer is the JSON that Root reads.
    /// </summary>
    public class TalentiaApi
    {
        private const string EmployeesQuery =
            "{ PERSON { PERSON_ID NumeroDeFuncionario NomeDeColaborador Genero DataDeNascimento _COMPANYRELATIONSHIP { DataDeAdimissao DataDeInativacao } } }";

        private readonly Uri _url;
        private readonly string _login;
        private readonly string _password;

        public TalentiaApi(Logic logic, string url, string login, string password)
        {
            _url = new Uri(url.TrimEnd('/') + "/");
            _login = login;
            _password = password;
        }

        /// <summary>The bearer token; an empty one is fetched by signing in first.</summary>
        public string Token { get; set; }

        public async Task<string> GetEmployees()
        {
            using (var client = new HttpClient())
            {
                if (string.IsNullOrEmpty(Token))
                {
                    string signIn = await Post(client, "token", new JObject { ["login"] = _login, ["password"] = _password });
                    Token = JObject.Parse(signIn)["token"].ToString();
                }

                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", Token);
                return await Post(client, "graphql", new JObject { ["query"] = EmployeesQuery });
            }
        }

        private async Task<string> Post(HttpClient client, string path, JObject body)
        {
            using (var content = new StringContent(body.ToString(Formatting.None), Encoding.UTF8, "application/json"))
            using (HttpResponseMessage response = await client.PostAsync(new Uri(_url, path), content))
            {
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync();
            }
        }

        /// <summary>The answer to the employees query.</summary>
        public class Root
        {
            public Data data { get; set; }
        }

        public class Data
        {
            public List<Person> PERSON { get; set; }
        }

        public class Person
        {
            public string PERSON_ID { get; set; }
            public int NumeroDeFuncionario { get; set; }
            public string NomeDeColaborador { get; set; }
            public string Genero { get; set; }
            public DateTime? DataDeNascimento { get; set; }
            public List<CompanyRelationship> _COMPANYRELATIONSHIP { get; set; }
        }

        public class CompanyRelationship
        {
            public DateTime? DataDeAdimissao { get; set; }
            public DateTime? DataDeInativacao { get; set; }
        }
    }
}
