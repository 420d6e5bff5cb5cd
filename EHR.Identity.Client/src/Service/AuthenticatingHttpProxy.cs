/*
 * Sends JSON, multipart and file requests for API clients, optionally adding a bearer token from
 * the shared IIdentityTokenCache. Every method creates and disposes its own HttpClient,
 * authenticates it first when asked, and then sends the request. Newtonsoft.Json serializes
 * request bodies and deserializes results. GET and POST methods throw
 * EhrOnlineCommunicationException on a non-success status, while PUT and DELETE just return the
 * status code. The synchronous variants block on .Result and reach the same cache through
 * Authenticate, which may itself block on a token refresh.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EHR.Identity.Client.Exceptions;
using Newtonsoft.Json;

namespace EHR.Identity.Client.Service
{
    public class AuthenticatingHttpProxy
    {
        private readonly IIdentityTokenCache _identityTokenCache;

        public AuthenticatingHttpProxy(IIdentityTokenCache identityTokenCache)
        {
            _identityTokenCache = identityTokenCache;
        }

        #region GET

        /// <summary>
        /// This matches GetFileAsync except that the timeout is not prolonged, so HttpClient's
        /// default applies. Here and in the other file methods, authenticate defaults to false,
        /// unlike the JSON methods.
        /// </summary>
        public async Task<bool> GetZippedFileContentAsync(string url, string filePath, bool authenticate = false)
        {
            using (var httpClient = new HttpClient())
            {
                if (authenticate)
                {
                    await AuthenticateAsync(httpClient);
                }

                var result = await httpClient.GetAsync(url).ConfigureAwait(false);

                // The status is checked before writing, so a failed response never creates or
                // truncates the target file.
                if (!result.IsSuccessStatusCode)
                {
                    throw new EhrOnlineCommunicationException(result.StatusCode, result.ReasonPhrase);
                }

                return await SaveFileAsync(result, filePath).ConfigureAwait(false);
            }
        }

        public async Task<bool> GetFileAsync(string url, string filePath, bool authenticate = false)
        {
            using (var httpClient = new HttpClient())
            {
                // The timeout must be set before sending, because an HttpClient refuses Timeout
                // changes once it has started a request.
                ProlongTimeout(httpClient);

                if (authenticate)
                {
                    await AuthenticateAsync(httpClient);
                }

                var result = await httpClient.GetAsync(url).ConfigureAwait(false);

                if (!result.IsSuccessStatusCode)
                {
                    throw new EhrOnlineCommunicationException(result.StatusCode, result.ReasonPhrase);
                }

                return await SaveFileAsync(result, filePath).ConfigureAwait(false);
            }
        }

        public async Task<Stream> GetFileStreamAsync(string url, bool authenticate = false)
        {
            using (var httpClient = new HttpClient())
            {
                ProlongTimeout(httpClient);

                if (authenticate)
                {
                    await AuthenticateAsync(httpClient);
                }

                var result = await httpClient.GetAsync(url).ConfigureAwait(false);

                if (!result.IsSuccessStatusCode)
                {
                    throw new EhrOnlineCommunicationException(result.StatusCode, result.ReasonPhrase);
                }

                return await result.Content.ReadAsStreamAsync();
            }
        }

        public async Task<TResult> GetAsync<TResult>(string url, bool authenticate = true)
        {
            // GetAsyncCore has already thrown on a non-success status, so only a successful body
            // is deserialized.
            return JsonConvert.DeserializeObject<TResult>(await GetAsyncCore(url, authenticate));
        }

        public TResult Get<TResult>(string url, bool authenticate = true)
        {
            return JsonConvert.DeserializeObject<TResult>(GetCore(url, authenticate));
        }

        /// <summary>
        /// Returns the raw response text. Its error message holds only the status and reason, not
        /// the body as the POST methods include.
        /// </summary>
        public async Task<string> GetAsyncCore(string url, bool authenticate = true)
        {
            using (var httpClient = new HttpClient())
            {
                if (authenticate)
                {
                    await AuthenticateAsync(httpClient);
                }

                var result = await httpClient.GetAsync(url).ConfigureAwait(false);

                if (!result.IsSuccessStatusCode)
                {
                    throw new EhrOnlineCommunicationException(result.StatusCode, result.ReasonPhrase);
                }

                var json = await GetResultTextAsync(result).ConfigureAwait(false);

                return json;
            }
        }

        public string GetCore(string url, bool authenticate = true)
        {
            using (var httpClient = new HttpClient())
            {
                if (authenticate)
                {
                    Authenticate(httpClient);
                }

                // A transport failure surfaces from .Result as AggregateException, since GetCore,
                // unlike Post, does not unwrap it.
                var result = httpClient.GetAsync(url).Result;

                if (!result.IsSuccessStatusCode)
                {
                    throw new EhrOnlineCommunicationException(result.StatusCode, result.ReasonPhrase);
                }

                var json = GetResultText(result);

                return json;
            }
        }
        #endregion

        #region POST
        public async Task<TResult> PostAsync<TData, TResult>(string url, TData data, bool authenticate = true)
        {
            using (var httpClient = new HttpClient())
            {
                if (authenticate)
                {
                    await AuthenticateAsync(httpClient);
                }

                var dataContent = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");

                var result = await httpClient.PostAsync(url, dataContent).ConfigureAwait(false);
                // The body is read before the status check so it can go into the error message: a
                // 400 Bad Request with body oops gives "400: Bad Request (oops)".
                var resultContentString = await GetResultTextAsync(result).ConfigureAwait(false);

                if (!result.IsSuccessStatusCode)
                {
                    throw new EhrOnlineCommunicationException(result.StatusCode, result.ReasonPhrase + " (" + resultContentString + ")");
                }

                // An empty body returns default(TResult), which is null for reference types and 0
                // for numbers, so callers must handle that result.
                if (String.IsNullOrEmpty(resultContentString))
                {
                    return default(TResult);
                }

                return JsonConvert.DeserializeObject<TResult>(resultContentString);
            }
        }

        public TResult Post<TData, TResult>(string url, TData data, bool authenticate = true)
        {
            using (var httpClient = new HttpClient())
            {
                if (authenticate)
                {
                    Authenticate(httpClient);
                }

                var dataContent = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
                
                try
                {
                    // Blocking on .Result wraps transport failures in AggregateException; the
                    // catch below rethrows the inner exception so callers see the same exception
                    // types as with PostAsync.
                    var result = httpClient.PostAsync(url, dataContent).Result;
                    var resultContentString = GetResultText(result);

                    if (!result.IsSuccessStatusCode)
                    {
                        // This is thrown inside the try but is not an AggregateException, so it
                        // passes through the catch unchanged.
                        throw new EhrOnlineCommunicationException(result.StatusCode, result.ReasonPhrase + " (" + resultContentString + ")");
                    }

                    if (String.IsNullOrEmpty(resultContentString))
                    {
                        return default(TResult);
                    }

                    return JsonConvert.DeserializeObject<TResult>(resultContentString);
                }
                catch(AggregateException ae)
                {
                    // Falls back to the wrapper itself only when it carries no inner exception.
                    throw (ae.InnerException ?? ae);
                }
            }
        }

        /// <summary>
        /// dataName is the form field name for the JSON part; each file follows as its own part.
        /// </summary>
        public async Task<TResult> PostWithFilesAsync<TData, TResult>(string url, TData data, string dataName, HttpFileData[] files, bool authenticate = true)
        {
            using (var httpClient = new HttpClient())
            {
                if (authenticate)
                {
                    await AuthenticateAsync(httpClient);
                }

                // Disposing the form at the end of this block also disposes each StreamContent
                // added to it, and with it the caller's file stream.
                using (var formData = new MultipartFormDataContent())
                {
                    var dataContent = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
                    // The serialized data travels as one JSON form field under dataName, so the
                    // server must read it under that name.
                    formData.Add(dataContent, dataName);

                    // A null or empty files array sends only the data part.
                    if (files != null && files.Any())
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            var file = files[i];

                            var fileContent = new StreamContent(file.FileStream);
                            // Parts are named by position: with two files, the fields file0 and
                            // file1 carry them, each with its FileName as the upload name.
                            formData.Add(fileContent, String.Format("file{0}", i), file.FileName);
                        }
                    }

                    var result = await httpClient.PostAsync(url, formData).ConfigureAwait(false);
                    var resultContentString = await GetResultTextAsync(result).ConfigureAwait(false);

                    if (!result.IsSuccessStatusCode)
                    {
                        throw new EhrOnlineCommunicationException(result.StatusCode, result.ReasonPhrase + " (" + resultContentString + ")");
                    }

                    if (String.IsNullOrEmpty(resultContentString))
                    {
                        return default(TResult);
                    }

                    return JsonConvert.DeserializeObject<TResult>(resultContentString);
                }
            }
        }

        /// <summary>
        /// Synchronous twin of PostWithFilesAsync with the same part layout; its try unwraps
        /// AggregateException the same way Post does.
        /// </summary>
        public TResult PostWithFiles<TData, TResult>(string url, TData data, string dataName, HttpFileData[] files, bool authenticate = true)
        {
            using (var httpClient = new HttpClient())
            {
                if (authenticate)
                {
                    Authenticate(httpClient);
                }

                using (var formData = new MultipartFormDataContent())
                {
                    var dataContent = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
                    formData.Add(dataContent, dataName);

                    if (files != null && files.Any())
                    {
                        for (int i = 0; i < files.Length; i++)
                        {
                            var file = files[i];

                            var fileContent = new StreamContent(file.FileStream);
                            formData.Add(fileContent, String.Format("file{0}", i), file.FileName);
                        }
                    }

                    try
                    {
                        var result = httpClient.PostAsync(url, formData).Result;
                        var resultContentString = GetResultText(result);

                        if (!result.IsSuccessStatusCode)
                        {
                            throw new EhrOnlineCommunicationException(result.StatusCode, result.ReasonPhrase + " (" + resultContentString + ")");
                        }

                        if (String.IsNullOrEmpty(resultContentString))
                        {
                            return default(TResult);
                        }

                        return JsonConvert.DeserializeObject<TResult>(resultContentString);
                    }
                    catch(AggregateException ae)
                    {
                        throw (ae.InnerException ?? ae);
                    }
                }
            }
        }
        #endregion

        #region PUT

        public async Task<HttpStatusCode> PutAsync<TData>(string url, TData data)
        {
            using (var httpClient = new HttpClient())
            {
                // PUT and DELETE always authenticate; there is no flag to skip it.
                await AuthenticateAsync(httpClient);

                var dataContent = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");

                var result = await httpClient.PutAsync(url, dataContent).ConfigureAwait(false);

                // There is no status check and no body read, so a failure comes back as the
                // returned code rather than an exception, and callers must inspect it.
                return result.StatusCode;
            }
        }

        public HttpStatusCode Put<TData>(string url, TData data)
        {
            using (var httpClient = new HttpClient())
            {
                Authenticate(httpClient);

                var dataContent = new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");

                var result = httpClient.PutAsync(url, dataContent).Result;

                return result.StatusCode;
            }
        }
        #endregion

        #region DELETE

        public async Task<HttpStatusCode> DeleteAsync(string url)
        {
            using (var httpClient = new HttpClient())
            {
                await AuthenticateAsync(httpClient);

                // As with PUT, a failing status is returned, not thrown.
                var result = await httpClient.DeleteAsync(url).ConfigureAwait(false);

                return result.StatusCode;
            }
        }

        public HttpStatusCode Delete(string url)
        {
            using (var httpClient = new HttpClient())
            {
                Authenticate(httpClient);

                var result = httpClient.DeleteAsync(url).Result;

                return result.StatusCode;
            }
        }
        #endregion

        #region HELPER METHODS

        private void ProlongTimeout(HttpClient client)
        {
            // Ten minutes, well above HttpClient's default of 100 seconds; only GetFileAsync and
            // GetFileStreamAsync apply it.
            client.Timeout = TimeSpan.FromMinutes(10);
        }

        private void Authenticate(HttpClient client)
        {
            // The cache may first refresh an expired token, blocking, before it sets the header.
            // With a null cache this call throws NullReferenceException.
            _identityTokenCache.Authenticate(client);
        }

        private async Task AuthenticateAsync(HttpClient client)
        {
            await _identityTokenCache.AuthenticateAsync(client);
        }

        /// <summary>
        /// Stream content, and any other content (Mono's handler gives its own content type), is
        /// read as text.
        /// </summary>
        private string GetResultText(HttpResponseMessage result)
        {
            if (result.Content is StreamContent)
            {
                return ((StreamContent)result.Content).ReadAsStringAsync().Result;
            }

            return result.Content.ReadAsStringAsync().Result;
        }

        private async Task<string> GetResultTextAsync(HttpResponseMessage result)
        {
            if (result.Content is StreamContent)
            {
                return await ((StreamContent)result.Content).ReadAsStringAsync();
            }

            return await result.Content.ReadAsStringAsync();
        }

        private async Task<bool> SaveFileAsync(HttpResponseMessage result, string filePath)
        {
            // FileMode.Create overwrites an existing file, and FileShare.None keeps other openers
            // out until the copy ends.
            using (var fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                await result.Content.CopyToAsync(fileStream);

                // This is the only return, so the result is always true; a failed write throws
                // instead.
                return true;
            }
        }
        #endregion
    }
}
