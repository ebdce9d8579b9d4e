/*
 * Sends JSON requests to a base address and turns each answer into a typed value. Send joins the
 * trimmed base address and the query with one slash, adds the two key headers from GlobalVariable
 * and sends through a shared client. Read takes the body text and hands it to Parse, which decides
 * the result from the status and the target type. ApiClientNew reuses the same Send and Parse, but
 * it wraps the outcome with the status and the raw body text. Both classes use one static
 * HttpClient and one web-default serializer option set.
 */
using System.Net.Http.Json;
using System.Text.Json;
using PritaVio.Common;
using PritaVio.Models;

namespace PritaVio.ApiClient;

/// <summary>
/// JSON over HTTP to baseUri + "/" + query. A refused or missing answer gives null (default),
/// except for a string answer, which is always the body text so the caller can show it.
/// </summary>
public class ApiClient<T>
{
    /// <summary>
    /// One client and one 30-second timeout serve every ApiClient of any T and ApiClientNew; a
    /// request that runs over the timeout ends in an exception from SendAsync, not in a null
    /// result.
    /// </summary>
    internal static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
    /// <summary>
    /// Web defaults match property names without regard to case and write camelCase names.
    /// </summary>
    internal static readonly JsonSerializerOptions Json = new JsonSerializerOptions(JsonSerializerDefaults.Web);
    private readonly string _baseUri;

    public ApiClient(string baseUri)
    {
        // Trimming trailing slashes keeps exactly one separator: a base of "api/" with query "x"
        // gives "api/x".
        _baseUri = baseUri.TrimEnd('/');
    }

    public async Task<T> Get(string query) => await Read<T>(await Send(HttpMethod.Get, query, null));

    public async Task<List<T>> GetList(string query) => await Read<List<T>>(await Send(HttpMethod.Get, query, null));

    public async Task<TOut> PostAsync<TIn, TOut>(string query, TIn body) => await Read<TOut>(await Send(HttpMethod.Post, query, JsonContent.Create(body, options: Json)));

    /// <summary>
    /// Identical to PostAsync; TOut alone decides whether a list is read.
    /// </summary>
    public async Task<TOut> PostListAsync<TIn, TOut>(string query, TIn body) => await PostAsync<TIn, TOut>(query, body);

    internal async Task<HttpResponseMessage> Send(HttpMethod method, string query, HttpContent? content)
    {
        var request = new HttpRequestMessage(method, _baseUri + "/" + query) { Content = content };
        request.Headers.Add("APIKey", GlobalVariable.APIKey);
        request.Headers.Add("APIPassCode", GlobalVariable.APIPassCode);
        return await Http.SendAsync(request);
    }

    internal static async Task<TOut> Read<TOut>(HttpResponseMessage response) =>
        Parse<TOut>(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());

    internal static TOut Parse<TOut>(bool success, string text)
    {
        // A string result ignores the status: a JSON string body such as "\"ok\"" is unquoted to
        // ok, and any other body, even an error page, comes back unchanged.
        if (typeof(TOut) == typeof(string))
            return (TOut)(object)(text.StartsWith('"') ? JsonSerializer.Deserialize<string>(text, Json)! : text);
        // A failed status or a blank body gives default, which is null for reference types and 0
        // for numbers.
        if (!success || string.IsNullOrWhiteSpace(text))
            return default!;
        return JsonSerializer.Deserialize<TOut>(text, Json)!;
    }
}

/// <summary>
/// Same transport as ApiClient, but reports success as a flag with the server's message.
/// </summary>
public class ApiClientNew
{
    private readonly ApiClient<object> _client;

    public ApiClientNew(string baseUri)
    {
        _client = new ApiClient<object>(baseUri);
    }

    public async Task<ApiResponse<TOut>> PostAsync<TIn, TOut>(string query, TIn body)
    {
        var response = await _client.Send(HttpMethod.Post, query, JsonContent.Create(body, options: ApiClient<object>.Json));
        var text = await response.Content.ReadAsStringAsync();
        return new ApiResponse<TOut>
        {
            IsSuccess = response.IsSuccessStatusCode,
            Data = response.IsSuccessStatusCode ? ApiClient<object>.Parse<TOut>(true, text) : default,
            ApiMessage = text,
            ErrorMessage = response.IsSuccessStatusCode ? null : response.ReasonPhrase
        };
    }
}
