/*
 * Extension methods on IJSRuntime that call the browser's localStorage setItem, getItem and
 * removeItem through JS interop. GetItem yields null when the key is absent, because
 * localStorage.getItem returns null for a missing key.
 */
using Microsoft.JSInterop;

using System.Threading.Tasks;

namespace Web.Services
{
    public static class JSRuntimeOperation
    {
        public static ValueTask<object> SetItem(this IJSRuntime js, string key, string value)
        {
            return js.InvokeAsync<object>("localStorage.setItem", key, value);
        }

        public static ValueTask<string> GetItem(this IJSRuntime js, string key)
        {
            return js.InvokeAsync<string>("localStorage.getItem", key);
        }

        public static ValueTask<object> RemoveItem(this IJSRuntime js, string key)
        {
            return js.InvokeAsync<object>("localStorage.removeItem", key);
        }
    }
}
