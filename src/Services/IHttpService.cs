/*
 * Abstraction over HTTP calls. Every method returns an ApiResult, typed when a response payload is
 * expected, and the repositories here use only Get.
 */
using App.Common;
using Web.Helper;

namespace Web.Services
{
    public interface IHttpService
    {
        Task<ApiResult> PostAsync<T>(string url, T data);
        Task<ApiResult<TResponse>> PostAsync<TResponse>(string url, ByteArrayContent content);
        Task<ApiResult<TResponse>> PostAsync<T, TResponse>(string url, T data);
        Task<ApiResult<T>> Get<T>(string url);
        Task<ApiResult<TResponse>> PutAsync<T, TResponse>(string url, T data);
    }
}
