/*
 * Wraps HttpClient for the repositories. Request bodies are serialized with System.Text.Json and
 * sent as UTF-8 JSON. Response bodies are read as text and deserialized with Newtonsoft into
 * ApiResult wrappers. For Get, PutAsync and the typed JSON PostAsync, a non-success status skips
 * the body and returns a new ApiResult marked unsuccessful with default data and the raw response.
 */
using Newtonsoft.Json;

using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

using Web.Helper;

using JsonSerializer = System.Text.Json.JsonSerializer;

namespace Web.Services
{
    public class HttpService : IHttpService
    {
        private readonly HttpClient _http;

        /// <summary>
        /// A new options object is created each time the property is read.
        /// </summary>
        JsonSerializerOptions defaultJsonSerializerOptions => new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true
        };

        public HttpService(HttpClient http)
        {
            _http = http;
        }


        /// <summary>
        /// Does not read the body; it reports only the success flag together with the raw response.
        /// </summary>
        public async Task<ApiResult> PostAsync<T>(string url, T data)
        {
            var jsonToSend = JsonSerializer.Serialize(data);
            var byteContent = new StringContent(jsonToSend, Encoding.UTF8, "application/json");

            var httpResponse = await _http.PostAsync(url, byteContent);

            return new ApiResult(httpResponse.IsSuccessStatusCode, httpResponse);
        }

        public async Task<ApiResult<TResponse>> PostAsync<T, TResponse>(string url, T data)
        {
            var jsonToSend = JsonSerializer.Serialize(data);
            var byteContent = new StringContent(jsonToSend, Encoding.UTF8, "application/json");

            var httpResponse = await _http.PostAsync(url, byteContent);

            if (httpResponse.IsSuccessStatusCode)
            {
                var response = await Deserialize<ApiResult<TResponse>>(httpResponse, defaultJsonSerializerOptions);
                return response;
            }

            // The response is kept so callers can still read the status code or body.
            return new ApiResult<TResponse>(default, false, httpResponse);
        }

        /// <summary>
        /// Unlike the other methods, this one has no status check: the body is deserialized as an
        /// ApiResult whether the request succeeded or not.
        /// </summary>
        public async Task<ApiResult<TResponse>> PostAsync<TResponse>(string url, ByteArrayContent content)
        {
            var httpResponse = await _http.PostAsync(url, content);
            var response = await Deserialize<ApiResult<TResponse>>(httpResponse, defaultJsonSerializerOptions);
            return response;
        }

        /// <summary>
        /// Reads the whole body as a string and converts it with JsonConvert; a body of the JSON
        /// text null gives null for a reference type.
        /// </summary>
        async Task<T> Deserialize<T>(HttpResponseMessage httpResponse, JsonSerializerOptions options)
        {
            string content = await httpResponse.Content.ReadAsStringAsync();

            T result = JsonConvert.DeserializeObject<T>(content);

            return result;
        }

        public async Task<ApiResult<T>> Get<T>(string url)
        {
            var httpResponse = await _http.GetAsync(url);

            if (httpResponse.IsSuccessStatusCode)
            {
                var response = await Deserialize<ApiResult<T>>(httpResponse, defaultJsonSerializerOptions);
                return response;
            }

            return new ApiResult<T>(default, false, httpResponse);
        }

        /// <summary>
        /// Follows the same path as the typed JSON PostAsync, but sends the request with HTTP PUT.
        /// </summary>
        public async Task<ApiResult<TResponse>> PutAsync<T, TResponse>(string url, T data)
        {
            var jsonToSend = JsonSerializer.Serialize(data);
            var byteContent = new StringContent(jsonToSend, Encoding.UTF8, "application/json");

            var httpResponse = await _http.PutAsync(url, byteContent);

            if (httpResponse.IsSuccessStatusCode)
            {
                var response = await Deserialize<ApiResult<TResponse>>(httpResponse, defaultJsonSerializerOptions);
                return response;
            }

            return new ApiResult<TResponse>(default, false, httpResponse);
        }
    }
}
