/*
 * Wraps an HTTP response from IHttpService; the generic subclass adds the deserialized payload in
 * Data, which repositories either unwrap or pass on whole.
 */
using App.Common;

namespace Web.Helper
{
    public class ApiResult
    {
        public ApiResultStatusCode StatusCode { get; set; }

        public string Message { get; set; }

        public HttpResponseMessage HttpResponse { get; set; }


        public ApiResult(bool isSuccess, HttpResponseMessage httpResponseMessage)
        {

            HttpResponse = httpResponseMessage;
        }

        /// <summary>
        /// Reads the stored response content as text, so it relies on HttpResponse, which the
        /// constructor sets.
        /// </summary>
        public async Task<string> GetBody()
        {
            return await HttpResponse.Content.ReadAsStringAsync();
        }
    }

    public class ApiResult<T> : ApiResult
    {
        public T Data { get; set; }

        public ApiResult(T data, bool isSuccess, HttpResponseMessage httpResponseMessage) : base(isSuccess, httpResponseMessage)
        {
            Data = data;
        }
    }
}
